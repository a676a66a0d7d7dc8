/*
 * Rummy's rules are played directly, with no forms. The tests cover the player-count bounds and
 * the deal, the order of draw, select and drop, how the turn passes, and when a discard or a meld
 * is accepted. They also cover adding to melds, winning, and PlayersHands. AfterDrawHolding puts
 * player 0 in the drop phase with a chosen hand. Select toggles cards in and out of the selection.
 */
using GameLibraries;
using Xunit;
using static GameLibraries.FaceValue;
using static GameLibraries.Suit;

namespace GameGUI.Tests
{
    /// <summary>
    /// The rules that the table's jobs rest on, played on Rummy directly.
    /// </summary>
    public class RummyTests
    {
        // A two-player game in which player 0 has drawn and then holds exactly these cards.
        private static Rummy AfterDrawHolding(params Card[] cards)
        {
            Rummy rummy = new(2);
            // The draw moves the game to the drop phase first; Clear then discards the drawn card
            // along with the dealt ones.
            rummy.PlayerDrawCardFromDeck();
            rummy.Players[0].Hand.Clear();
            rummy.Players[0].Hand.AddRange(cards);
            return rummy;
        }

        private static void Select(Rummy rummy, params Card[] cards)
        {
            foreach (Card card in cards)
            {
                // Selection toggles: selecting a card a second time deselects it.
                rummy.playerSelectCard(card);
            }
        }

        [Fact]
        public void PlayerCountBoundsAndTheDeal()
        {
            // Only two to six players are accepted.
            Assert.Throws<ArgumentException>(() => new Rummy(1));
            Assert.Throws<ArgumentException>(() => new Rummy(7));
            Rummy rummy = new(6);
            Assert.All(rummy.Players, player => Assert.Equal(7, player.Hand.Count));
            Assert.Equal("Player 6", rummy.Players[5].Name);
            Assert.Equal(1, rummy.DiscardCount);
            // 52 cards minus 6 × 7 dealt minus 1 discard leaves 9 in the deck.
            Assert.Equal(52 - 6 * 7 - 1, rummy.DeckCount);
            Assert.Equal(GamePhase.DRAW_CARD, rummy.GamePhase);
        }

        [Fact]
        public void MovesFollowThePhaseOrder()
        {
            Rummy rummy = new(2);
            Card card = rummy.Players[0].Hand[0];
            // Before a draw, selecting, melding and dropping all throw.
            Assert.Throws<InvalidOperationException>(() => rummy.playerSelectCard(card));
            Assert.Throws<InvalidOperationException>(() => rummy.playerCreateMeld());
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDropCard());
            rummy.PlayerDrawCardFromDiscard();
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDrawCardFromDeck());
            // Another player's card is refused as an argument, not as a phase error; the hand
            // holds 7 dealt cards plus the 1 taken.
            Assert.Throws<ArgumentException>(() => rummy.playerSelectCard(rummy.Players[1].Hand[0]));
            Assert.Equal(8, rummy.Players[0].Hand.Count);
        }

        [Fact]
        public void TurnPassesAndWrapsUntilTheDeckIsEmpty()
        {
            Rummy rummy = new(3);
            // Three players leave 52 − 21 − 1 = 30 cards, so the loop runs 30 moves; move % 3
            // gives turns 1, 2, 0, 1 and so on.
            for (int move = 1; rummy.DeckCount > 0; move++)
            {
                rummy.PlayerDrawCardFromDeck();
                // Indexing PlayersHands by PlayerTurn gives the current player's hand.
                rummy.playerSelectCard(rummy.PlayersHands[rummy.PlayerTurn][0]);
                rummy.PlayerDropCard();
                Assert.Equal(move % 3, rummy.PlayerTurn);
                Assert.Equal(GamePhase.DRAW_CARD, rummy.GamePhase);
            }
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDrawCardFromDeck());
        }

        [Fact]
        public void DiscardNeedsExactlyOneSelectedCard()
        {
            Card seven = new(Seven, Clubs), eight = new(Eight, Clubs);
            Rummy rummy = AfterDrawHolding(seven, eight);
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDropCard());
            // Seven and eight are both selected, so the drop throws; selecting seven again leaves
            // only eight, which is then discarded.
            Select(rummy, seven, eight);
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDropCard());
            Select(rummy, seven);
            rummy.PlayerDropCard();
            Assert.Same(eight, rummy.DiscardTopCard);
            Assert.Equal(new[] { seven }, rummy.Players[0].Hand);
        }

        [Theory]
        [InlineData(true, Seven, Clubs, Seven, Hearts, Seven, Spades)]
        [InlineData(true, Seven, Clubs, Seven, Hearts, Seven, Spades, Seven, Diamonds)]
        [InlineData(true, Three, Hearts, Ace, Hearts, Two, Hearts)]
        [InlineData(false, Seven, Clubs, Seven, Hearts)]
        [InlineData(false, Seven, Clubs, Seven, Hearts, Seven, Clubs)]
        [InlineData(false, Three, Hearts, Ace, Hearts, Two, Spades)]
        [InlineData(false, Three, Hearts, Ace, Hearts, Four, Hearts)]
        [InlineData(false, Queen, Hearts, King, Hearts, Ace, Hearts)]
        public void MeldMustBeASetOrARun(bool valid, params object[] cardValues)
        {
            // The flat parameters are read as face-and-suit pairs.
            Card[] cards = Enumerable.Range(0, cardValues.Length / 2)
                .Select(i => new Card((FaceValue)cardValues[2 * i], (Suit)cardValues[2 * i + 1])).ToArray();
            // The extra king of spades keeps the meld from emptying the hand.
            Rummy rummy = AfterDrawHolding(cards.Append(new Card(King, Spades)).ToArray());
            Select(rummy, cards);
            if (valid)
            {
                rummy.playerCreateMeld();
                // The meld is stored sorted by face, so Three, Ace, Two becomes Ace, Two, Three; a
                // set's equal faces keep their order.
                Assert.Equal(cards.OrderBy(card => card.FaceValue), rummy.Melds.Single());
                Assert.Single(rummy.Players[0].Hand);
            }
            else
            {
                Assert.Throws<InvalidOperationException>(() => rummy.playerCreateMeld());
                Assert.Empty(rummy.Melds);
                // A refused meld leaves every card in the hand.
                Assert.Equal(cards.Length + 1, rummy.Players[0].Hand.Count);
            }
        }

        [Fact]
        public void AddToASetAndToEitherEndOfARun()
        {
            Card[] set = { new(Nine, Clubs), new(Nine, Hearts), new(Nine, Spades) };
            Card[] run = { new(Four, Hearts), new(Five, Hearts), new(Six, Hearts) };
            Card nineOfDiamonds = new(Nine, Diamonds), three = new(Three, Hearts), seven = new(Seven, Hearts);
            Rummy rummy = AfterDrawHolding(set.Concat(run).Concat(new[] { nineOfDiamonds, three, seven, new Card(King, Clubs) }).ToArray());
            Select(rummy, set);
            rummy.playerCreateMeld();
            Select(rummy, run);
            rummy.playerCreateMeld();

            // With nothing selected, adding to a meld throws.
            Assert.Throws<InvalidOperationException>(() => rummy.playerAddCardToMeld(rummy.Melds[0]));
            Select(rummy, seven);
            // A seven of hearts does not fit the set of nines, so the add throws.
            Assert.Throws<InvalidOperationException>(() => rummy.playerAddCardToMeld(rummy.Melds[0]));
            // Selecting seven again deselects it before the nine is chosen.
            Select(rummy, seven);
            Select(rummy, nineOfDiamonds);
            rummy.playerAddCardToMeld(rummy.Melds[0]);
            Select(rummy, three, seven);
            // Three and seven together extend the 4–6 run at both ends, giving 3 to 7.
            rummy.playerAddCardToMeld(rummy.Melds[1]);

            Assert.Equal(4, rummy.Melds[0].Count);
            Assert.Equal(new[] { Three, Four, Five, Six, Seven }, rummy.Melds[1].Select(card => card.FaceValue).ToArray());
            // Only the king of clubs is left.
            Assert.Single(rummy.Players[0].Hand);
        }

        [Fact]
        public void WinByMeldOrByTheLastDiscardEndsTheGame()
        {
            Card[] set = { new(Nine, Clubs), new(Nine, Hearts), new(Nine, Spades) };
            Rummy rummy = AfterDrawHolding(set);
            Select(rummy, set);
            rummy.playerCreateMeld();
            // Melding the whole hand wins.
            Assert.True(rummy.hasTheCurrentPlayerWon());

            Card last = new(Two, Clubs);
            rummy = AfterDrawHolding(last);
            Select(rummy, last);
            rummy.PlayerDropCard();
            // Discarding the last card also wins; the turn then stays with player 0, named Player
            // 1, and draws are refused.
            Assert.True(rummy.hasTheCurrentPlayerWon());
            Assert.Equal("Player 1", rummy.Players[rummy.PlayerTurn].Name);
            Assert.Throws<InvalidOperationException>(() => rummy.PlayerDrawCardFromDeck());
        }

        [Fact]
        public void PlayersHandsHandsOutANewOuterList()
        {
            Rummy rummy = new(2);
            // PlayersHands hands out a new outer list, so removing from it leaves two hands; the
            // inner lists are the players' own Hand objects.
            rummy.PlayersHands.RemoveAt(0);
            Assert.Equal(2, rummy.PlayersHands.Count);
            Assert.Same(rummy.Players[0].Hand, rummy.PlayersHands[0]);
        }
    }
}
