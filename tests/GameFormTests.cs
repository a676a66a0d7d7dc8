/*
 * Tests drive the StartMenu and Game forms by raising Click on the controls they wire. After each
 * click they check that the Rummy state behind the form and the panels that show it agree. Click
 * reaches controls that have no PerformClick, and HandCardOf finds a card's picture in the current
 * hand. Each test builds its own three-player Game. Only the start and close tests show forms,
 * since they check visibility.
 */
using System.Reflection;
using GameGUI;
using GameLibraries;
using Xunit;

namespace GameGUI.Tests
{
    /// <summary>
    /// The jobs of the table form, through the controls that the program wires. Runs under an X
    /// display (xvfb-run). No test here reaches a MessageBox, which would block.
    /// </summary>
    public class GameFormTests
    {
        // Raises a control's Click event, so the handlers that the program wired are the ones run.
        private static void Click(Control control)
        {
            // OnClick is protected on Control, so reflection is used to raise Click on picture
            // boxes and panels, which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        private static PictureBox HandCardOf(Game game, Card card)
        {
            // Tag is typed object, so == compares references: the picture must carry this very
            // Card instance. Single throws if no picture, or more than one, has it.
            return game.playerPanel.Controls.Cast<PictureBox>().Single(picture => picture.Tag == card);
        }

        [Fact]
        public void StartGameOpensTheTableAndRefusedCountOpensNone()
        {
            // The menu is shown so the test can check that starting a game hides it.
            StartMenu menu = new();
            menu.Show();
            menu.Controls["txtNumberOfPlayers"].Text = "3";
            ((Button)menu.Controls["btnStartGame"]).PerformClick();

            // Last picks the Game form opened most recently, which is the one this click created.
            Game game = Application.OpenForms.OfType<Game>().Last();
            Assert.False(menu.Visible);
            Assert.True(game.Visible);
            // With three players, player 1 holds the visible hand and the other two are listed in
            // seat order.
            Assert.Equal(new[] { "Player 2", "Player 3" }, game.playersLabel.Select(label => label.Text));
            Assert.Equal("Player 1", game.playerLabel.Text);
            // Each hand shows one picture per dealt card; the deck and discard panels each show a
            // single picture for their pile.
            Assert.All(game.playersPanel, panel => Assert.Equal(7, panel.Controls.Count));
            Assert.Equal(7, game.playerPanel.Controls.Count);
            Assert.Single(game.deckPanel.Controls);
            Assert.Single(game.discardPanel.Controls);
            Assert.Contains(game.meldsPanel.Single(), game.Controls.Cast<Control>());

            // Seven players is refused here, as Rummy(7) is in RummyTests.
            Assert.Throws<ArgumentException>(() => new Game(7, menu));
            game.Close();
        }

        [Fact]
        public void DrawFromDeckAndFromDiscard()
        {
            Game game = new(3, new StartMenu());
            int deckCount = game.rummy.DeckCount;
            Click(game.deckPanel.Controls[0]);
            Assert.Equal(deckCount - 1, game.rummy.DeckCount);
            Assert.Equal(8, game.playerPanel.Controls.Count);

            game = new(3, new StartMenu());
            Card topCard = game.rummy.DiscardTopCard;
            Click(game.discardPanel.Controls[0]);
            // The deal leaves one card on the discard pile, so taking it empties both the pile and
            // its panel.
            Assert.Equal(0, game.rummy.DiscardCount);
            Assert.Empty(game.discardPanel.Controls);
            Assert.NotNull(HandCardOf(game, topCard));
        }

        [Fact]
        public void SelectAndDeselectMirrorsTheBorder()
        {
            Game game = new(3, new StartMenu());
            // A draw comes first because selecting a card in the draw phase is refused.
            Click(game.deckPanel.Controls[0]);
            PictureBox card = (PictureBox)game.playerPanel.Controls[0];
            Click(card);
            Assert.Equal(BorderStyle.FixedSingle, card.BorderStyle);
            Click(card);
            Assert.Equal(BorderStyle.None, card.BorderStyle);
        }

        [Fact]
        public void DiscardPassesTheTurnAndShowsTheNextHand()
        {
            Game game = new(3, new StartMenu());
            Click(game.deckPanel.Controls[0]);
            PictureBox card = (PictureBox)game.playerPanel.Controls[0];
            Click(card);
            // In the drop phase, a click on the discard pile's picture discards the one selected
            // card.
            Click(game.discardPanel.Controls[0]);

            Assert.Same(card.Tag, game.rummy.DiscardTopCard);
            Assert.Equal(1, game.rummy.PlayerTurn);
            Assert.Equal("Player 2", game.playerLabel.Text);
            Assert.Equal(new[] { "Player 1", "Player 3" }, game.playersLabel.Select(label => label.Text));
            // The hand panel now shows player 2's cards in the order of that player's Hand list.
            Assert.Equal(game.rummy.Players[1].Hand, game.playerPanel.Controls.Cast<PictureBox>().Select(picture => picture.Tag));
        }

        [Fact]
        public void EachDiscardOntoAnEmptyPileIsOneMove()
        {
            Game game = new(3, new StartMenu());
            for (int turn = 0; turn < 2; turn++)
            {
                // Take the only discard, then discard onto the empty panel.
                Click(game.discardPanel.Controls[0]);
                // Any card in the hand works here; the first is just the simplest to name.
                Card card = game.rummy.Players[turn].Hand[0];
                Click(HandCardOf(game, card));
                Click(game.discardPanel);

                // Each pass leaves exactly one card on the pile, so the next player can take it
                // again; the turn goes 0 to 1, then 1 to 2.
                Assert.Equal(turn + 1, game.rummy.PlayerTurn);
                Assert.Equal(GamePhase.DRAW_CARD, game.rummy.GamePhase);
                Assert.Same(card, game.rummy.DiscardTopCard);
            }
        }

        [Fact]
        public void LayDownAMeldAndAddToIt()
        {
            Game game = new(3, new StartMenu());
            List<Card> hand = game.rummy.Players[0].Hand;
            // The hand is replaced with 7 to 10 of hearts so a run is certain; the deck draw then
            // adds a fifth card.
            hand.Clear();
            hand.AddRange(new[] { FaceValue.Seven, FaceValue.Eight, FaceValue.Nine, FaceValue.Ten }.Select(value => new Card(value, Suit.Hearts)));
            Click(game.deckPanel.Controls[0]);

            // Take(3) picks seven, eight and nine, the first three added.
            foreach (Card card in hand.Take(3).ToList())
            {
                Click(HandCardOf(game, card));
            }
            // The last meld panel is the empty one; clicking it lays the selection down as a new
            // meld and a fresh empty panel follows, which gives two panels.
            Click(game.meldsPanel.Last());
            // Five cards minus the three melded leaves the ten and the drawn card.
            Assert.Equal(2, hand.Count);
            Assert.Equal(2, game.meldsPanel.Count);
            Assert.Equal(3, game.meldsPanel[0].Controls.Count);

            Card ten = hand.First(card => card.FaceValue == FaceValue.Ten);
            Click(HandCardOf(game, ten));
            // A click on any picture of an existing meld adds the selected card to that meld.
            Click(game.meldsPanel[0].Controls[0]);
            Assert.Equal(new[] { FaceValue.Seven, FaceValue.Eight, FaceValue.Nine, FaceValue.Ten }, game.rummy.Melds.Single().Select(card => card.FaceValue).ToArray());
            Assert.Equal(4, game.meldsPanel[0].Controls.Count);
            // Only the card drawn from the deck is left.
            Assert.Single(game.playerPanel.Controls);
        }

        [Fact]
        public void ClosingTheTableShowsTheMenuAndExitClosesIt()
        {
            StartMenu menu = new();
            menu.Show();
            Game game = new(3, menu);
            game.Show();
            Assert.False(menu.Visible);
            game.Close();
            // Closing the table brings the menu back; Exit then disposes of it.
            Assert.True(menu.Visible);

            ((Button)menu.Controls["btnExit"]).PerformClick();
            Assert.True(menu.IsDisposed);
        }
    }
}
