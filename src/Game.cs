/*
 * Builds and runs the Windows Forms table for a Rummy game. Game owns one Rummy instance and one
 * set of panels and labels. GUIObjects computes their sizes and places them with equal gaps across
 * DEFAULT_FORM_WIDTH. GUIRender fills them with card pictures and wires the click handlers.
 * Handlers call into Rummy first and redraw only after that call returns, so a rejected move shows
 * its exception message and leaves the screen as it was. Moves on melds rebuild every control
 * through CreateGUIObjects and then renderEverything, while draws and discards only refill the
 * existing panels.
 */
using System.ComponentModel;
using GameLibraries;
using static GameGUI.GUIConst;
using static GameGUI.GUIObjects;

namespace GameGUI
{
    public class Game : Form
    {
        /// <summary>
        /// Single source of game state. GUIObjects and GUIRender read hands, melds, deck, discard
        /// and turn from it, so it must be assigned before the first CreateGUIObjects.
        /// </summary>
        public Rummy rummy;
        /// <summary>
        /// The start window. The constructor hides it, and Game_FormClosed shows it again.
        /// </summary>
        private Form MainMenu { get; set; }

        /// <summary>
        /// One entry per opponent, which is the player count minus one. Entries run in seat order
        /// with the current player skipped. CreateGUIObjects replaces all of these lists and
        /// controls together.
        /// </summary>
        public List<Panel> playersPanel;
        public List<Label> playersLabel;
        public List<Panel> meldsPanel;
        public Panel deckPanel;
        public Panel discardPanel;
        /// <summary>
        /// Bottom row for the player whose turn it is. Only its pictures are wired to
        /// CurrentHandCard_Click.
        /// </summary>
        public Panel playerPanel;
        public Label playerLabel;

        private IContainer components = null;

        #region Forms Actions
        public void Game_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainMenu.Show();
        }

        /// <summary>
        /// ShowDeck wires this to the face-down picture in the deck panel. If Rummy refuses the
        /// draw, its exception goes to the message box and nothing is redrawn.
        /// </summary>
        public void DrawCardFromDeck_Click(object sender, EventArgs e)
        {
            try
            {
                rummy.PlayerDrawCardFromDeck();
                renderPlayersAndDecks();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One click target serves two moves, chosen by phase. DRAW_CARD takes the top discard and
        /// DROP_CARD discards the selected card. In any other phase neither call runs, but the
        /// table is still redrawn and the win check still runs.
        /// </summary>
        public void DrawDropCardFromDiscard_Click(object sender, EventArgs e)
        {
            try
            {
                if (rummy.GamePhase == GamePhase.DRAW_CARD)
                {
                    rummy.PlayerDrawCardFromDiscard();
                }
                else if (rummy.GamePhase == GamePhase.DROP_CARD)
                {
                    rummy.PlayerDropCard();
                }
                renderPlayersAndDecks();

                // The check runs after the move, so the winner named is Players[PlayerTurn] as
                // Rummy holds it once the move is done.
                if (rummy.hasTheCurrentPlayerWon())
                {
                    GUIRender.ShowWinner(rummy.Players[rummy.PlayerTurn]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws only in the DRAW_CARD phase and leaves every panel as it was.
        /// </summary>
        public void deckPanel_Click(object sender, EventArgs e)
        {
            try
            {
                if (rummy.GamePhase == GamePhase.DRAW_CARD)
                {
                    rummy.PlayerDrawCardFromDeck();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The sender is a hand picture from ShowPlayerHand whose Tag holds its Card. Rummy is told
        /// first, so a rejected card throws before the border changes. Otherwise a FixedSingle
        /// border marks the card, and another click flips it back. A redraw builds new pictures
        /// without borders.
        /// </summary>
        public void CurrentHandCard_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox cardPictureBox = (PictureBox)sender;
                Card selectedCard = (Card)cardPictureBox.Tag;
                rummy.playerSelectCard(selectedCard);
                if (cardPictureBox.BorderStyle == BorderStyle.None)
                {
                    cardPictureBox.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    cardPictureBox.BorderStyle = BorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Discards through Rummy and checks for a win, without redrawing any panel.
        /// </summary>
        public void DropCardToDiscard_Click(object sender, EventArgs e)
        {
            try
            {
                rummy.PlayerDropCard();
                if (rummy.hasTheCurrentPlayerWon())
                {
                    GUIRender.ShowWinner(rummy.Players[rummy.PlayerTurn]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ShowPanels wires this to the last meld panel. Meld panel count and widths are fixed when
        /// the panels are created, so a new meld needs every control disposed and rebuilt from
        /// rummy.Melds.
        /// </summary>
        public void addNewMeldPanel_Click(object sender, EventArgs e)
        {
            try
            {
                rummy.playerCreateMeld();
                CreateGUIObjects(rummy.NumberOfPlayers, rummy.HandSize);
                renderEverything();
                if (rummy.hasTheCurrentPlayerWon())
                {
                    GUIRender.ShowWinner(rummy.Players[rummy.PlayerTurn]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void addCardToMeld_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox cardPictureBox = (PictureBox)sender;
                // ShowMelds replaced each meld picture's Tag with its Meld, so the cast here is to
                // Meld, not Card.
                Meld meldToAddCard = (Meld)cardPictureBox.Tag;
                rummy.playerAddCardToMeld(meldToAddCard);
                // The added card widens that meld's panel, so the whole table is rebuilt, the same
                // as for a new meld.
                CreateGUIObjects(rummy.NumberOfPlayers, rummy.HandSize);
                renderEverything();
                if (rummy.hasTheCurrentPlayerWon())
                {
                    GUIRender.ShowWinner(rummy.Players[rummy.PlayerTurn]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Game Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        /// <summary>
        /// Rummy must exist before CreateGUIObjects, which reads its melds and hand size. If new
        /// Rummy throws, the start window is never hidden and the exception goes back to the
        /// caller. The empty lists and controls set below are replaced right away by
        /// CreateGUIObjects.
        /// </summary>
        public Game(int numberOfPlayers, Form startMenu)
        {
            InitializeComponent();
            rummy = new Rummy(numberOfPlayers);
            MainMenu = startMenu;
            startMenu.Hide();
            playersPanel = new();
            playersLabel = new();
            meldsPanel = new();
            deckPanel = new();
            discardPanel = new();
            playerPanel = new();
            playerLabel = new();

            CreateGUIObjects(numberOfPlayers, rummy.HandSize);
            renderEverything();
        }

        /// <summary>
        /// Builds a fresh set of panels and labels but does not add them to the form. Their
        /// positions come from the player count, the hand size and the current melds.
        /// </summary>
        private void CreateGUIObjects(int numberOfplayers, int playersHandSize)
        {
            // Removes and disposes every control of the form. renderEverything adds the new set, so
            // it must run after this.
            GUIRender.ClearAndDispose(this);
            playersPanel = CreatePlayersPanels(numberOfplayers, playersHandSize);
            playersLabel = CreatePlayerLabels(playersPanel);
            meldsPanel = CreateMeldPanels(rummy.Melds);
            deckPanel = CreateDeckPanel();
            discardPanel = CreateDiscardPanel();
            playerPanel = CreatePlayerPanel(playersHandSize);
            playerLabel = CreatePlayerLabel(playerPanel);
        }

        /// <summary>
        /// ShowPanels must come first, because it puts the panels on the form and wires the
        /// add-new-meld and discard panels. The fill methods then write into those panels. Run this
        /// once per CreateGUIObjects, since each ShowPanels call adds another discard handler.
        /// </summary>
        private void renderEverything()
        {
            GUIRender.ShowPanels(this);
            GUIRender.ShowPlayersHand(this);
            GUIRender.ShowPlayersNames(this);
            GUIRender.ShowMelds(this);
            GUIRender.ShowDiscard(this);
            GUIRender.ShowDeck(this);
            GUIRender.ShowPlayerHand(this);
        }

        /// <summary>
        /// Refills panels that are already on the form. It skips ShowPanels so that no panel
        /// handler is added twice, and it skips ShowMelds, so meld panels keep what they showed.
        /// </summary>
        private void renderPlayersAndDecks()
        {
            GUIRender.ShowPlayersHand(this);
            GUIRender.ShowPlayersNames(this);
            GUIRender.ShowDiscard(this);
            GUIRender.ShowDeck(this);
            GUIRender.ShowPlayerHand(this);
        }

        #region Form Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only form-level properties and the FormClosed handler. All table controls come from
        /// CreateGUIObjects.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Game
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.MediumSeaGreen;
            ClientSize = new Size(1008, 729);
            Name = "Game";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            FormClosed += Game_FormClosed;
            ResumeLayout(false);
        }
        #endregion
    }
    #region Game GUI Static Method Classes
    /// <summary>
    /// Layout factories that return new controls sized and placed from GUIConst values. None of
    /// them adds a control to a form.
    /// </summary>
    public static class GUIObjects
    {
        /// <summary>
        /// Example: 4 players with a hand of 7 give 3 panels, each 71 + 7 × 16 = 183 wide. The gap
        /// is (1024 − 549) / 4 = 118, so the panels start at X 118, 419 and 720.
        /// </summary>
        public static List<Panel> CreatePlayersPanels(int numberOfplayers, int playersHandSize)
        {
            int pnlWidth = CalculatePanelWidth(playersHandSize, CARD_WIDTH, CARD_OFFSET);

            Size pnlSize = new(pnlWidth, CARD_HEIGHT);
            int pnlDistanceBetween = CalculateDistanceBetweenPanelsBySameWidth(numberOfplayers - 1, pnlSize.Width);
            Point pnlLocation = new(pnlDistanceBetween, HAND_POSITION_Y);

            List<Panel> pnlPlayersPanels = new();
            for (int i = 0; i < numberOfplayers - 1; i++)
            {
                Panel pnlPlayerHand = new() { Name = $"pnlPlayerHand{i}", Size = pnlSize, Location = pnlLocation, BorderStyle = BorderStyle.FixedSingle };
                // Point is a struct, so each panel already holds its own copy of the location.
                // Moving the local value does not move the panel before it.
                pnlLocation.X += pnlDistanceBetween + pnlPlayerHand.Width;
                pnlPlayersPanels.Add(pnlPlayerHand);
            }
            return pnlPlayersPanels;
        }
        /// <summary>
        /// Integer division splits the free width into numberOfPanels + 1 equal gaps, with any
        /// remainder at the right edge. A player count of zero makes numberOfPanels −1 and the
        /// divisor zero.
        /// </summary>
        private static int CalculateDistanceBetweenPanelsBySameWidth(int numberOfPanels, int panelWidth)
        {
            return (DEFAULT_FORM_WIDTH - (panelWidth * numberOfPanels)) / (numberOfPanels + 1);
        }

        /// <summary>
        /// Each label takes its panel's X. Its placeholder text is overwritten by ShowPlayersNames.
        /// </summary>
        public static List<Label> CreatePlayerLabels(List<Panel> pnlPlayersPanels)
        {
            List<Label> playersLabel = new();

            Size lblSize = new(120, 24);
            Point lblLocation = new(0, PLAYERS_TEXT_POSITION_Y);
            for (int i = 0; i < pnlPlayersPanels.Count; i++)
            {
                lblLocation.X = pnlPlayersPanels[i].Location.X;
                Label lblPlayerName = new() { Name = $"lblPlayerName{i}", Location = lblLocation, Size = lblSize, Font = new("Segoe UI", TEXT_SIZE, FontStyle.Bold, GraphicsUnit.Point), Text = $"PlayerName{i}" };
                playersLabel.Add(lblPlayerName);
            }
            return playersLabel;
        }

        /// <summary>
        /// The returned list always ends with the add-new-meld panel, and ShowPanels relies on
        /// that. Example: two melds of 3 cards are 36 + 24 = 60 wide each, so the total with the
        /// add panel is 156. The gap is (1024 − 156) / 4 = 217, which places the melds at X 217 and
        /// 494 and the add panel at 771. With no melds, the add panel lands at (1024 − 36) / 2 =
        /// 494.
        /// </summary>
        public static List<Panel> CreateMeldPanels(List<Meld> gameMelds)
        {
            Point pnlLocation = new(0, MELD_POSITION_Y);
            Size pnlSize = new(0, SMALL_CARD_HEIGHT);

            List<Panel> pnlMelds = new();

            List<int> pnlWidths = new();
            foreach (var meld in gameMelds)
            {
                pnlWidths.Add(CalculatePanelWidth(meld.Count, SMALL_CARD_WIDTH, SMALL_CARD_OFFSET));
            }
            // The add-new panel counts as one more panel, so count + 1 panels share count + 2
            // gaps.
            int pnlDistanceBetween = CalculateDistanceBetweenPanels(CalculateTotalWidth(pnlWidths) + SMALL_CARD_WIDTH, gameMelds.Count + 1);

            for (int i = 0; i < gameMelds.Count; i++)
            {
                int pnlWidth = CalculatePanelWidth(gameMelds[i].Count, SMALL_CARD_WIDTH, SMALL_CARD_OFFSET);
                pnlSize.Width = pnlWidth;
                pnlLocation.X += pnlDistanceBetween;
                Panel pnlMeld = new() { Name = $"meld{i}", Location = pnlLocation, Size = pnlSize, BorderStyle = BorderStyle.FixedSingle };
                pnlLocation.X += pnlWidth;
                pnlMelds.Add(pnlMeld);
            }
            pnlLocation.X += pnlDistanceBetween;

            Panel pnlAddNewMeld = CreateAddNewMeldPanel(pnlLocation);
            pnlMelds.Add(pnlAddNewMeld);

            return pnlMelds;
        }

        public static Panel CreateAddNewMeldPanel(Point pnlLocation)
        {
            Size pnlSize = new(SMALL_CARD_WIDTH, SMALL_CARD_HEIGHT);
            Panel pnlAddNewMeld = new() { Name = "pnlAddNewMeld", Location = pnlLocation, Size = pnlSize, BorderStyle = BorderStyle.FixedSingle };

            return pnlAddNewMeld;
        }

        /// <summary>
        /// A single card is just one card wide. Any other count adds one offset per card, so 7
        /// cards make 71 + 112 = 183, and 0 cards also give 71.
        /// </summary>
        private static int CalculatePanelWidth(int handSize, int cardWidth, int cardOffsetPosition)
        {
            if (handSize == ONE_CARD_SIZE)
            {
                return cardWidth;
            }
            return cardWidth + (handSize * cardOffsetPosition);
        }

        private static int CalculateTotalWidth(List<int> groupWidths)
        {
            int totalWidth = 0;
            foreach (int width in groupWidths)
            {
                totalWidth += width;
            }
            return totalWidth;
        }

        /// <summary>
        /// Same equal-gap rule as CalculateDistanceBetweenPanelsBySameWidth, but it starts from a
        /// precomputed total width.
        /// </summary>
        private static int CalculateDistanceBetweenPanels(int totalPanelWidth, int numberOfPanels)
        {
            return (DEFAULT_FORM_WIDTH - totalPanelWidth) / (numberOfPanels + 1);
        }

        public static Panel CreateDeckPanel()
        {
            // 142 is the width of two cards. Deck and discard get (1024 − 142) / 3 = 294, so the
            // deck sits at X 294.
            int pnlDistanceBetween = CalculateDistanceBetweenPanels(142, 2);
            Point pnlLocation = new(pnlDistanceBetween, DECK_POSITION_Y);
            return new() { Name = "pnlDeck", Size = new(CARD_WIDTH, CARD_HEIGHT), Location = pnlLocation, BorderStyle = BorderStyle.FixedSingle };
        }

        public static Panel CreateDiscardPanel()
        {
            int pnlDistanceBetween = CalculateDistanceBetweenPanels(142, 2);
            // The discard sits one gap plus one card further along: 294 × 2 + 71 = 659.
            Point pnlLocation = new(pnlDistanceBetween * 2 + CARD_WIDTH, DECK_POSITION_Y);
            return new() { Name = "pnlDiscard", Size = new(CARD_WIDTH, CARD_HEIGHT), Location = pnlLocation, BorderStyle = BorderStyle.FixedSingle };
        }

        public static Panel CreatePlayerPanel(int playersHandSize)
        {
            int pnlWidth = CalculatePanelWidth(playersHandSize, CARD_WIDTH, CARD_OFFSET);
            Size pnlSize = new(pnlWidth, CARD_HEIGHT);
            // A single panel gets two equal gaps and so is centered. A hand of 7 (183 wide) starts
            // at (1024 − 183) / 2 = 420.
            int pnlDistanceBetween = CalculateDistanceBetweenPanels(pnlSize.Width, 1);
            Point pnlLocation = new(pnlDistanceBetween, PLAYER_POSITION_Y);
            return new() { Name = "pnlPlayer", Size = pnlSize, Location = pnlLocation, BorderStyle = BorderStyle.FixedSingle };

        }

        public static Label CreatePlayerLabel(Panel playerPanel)
        {
            Size lblSize = new(120, 24);
            Point lblLocation = new(playerPanel.Location.X, PLAYER_TEXT_POSITION_Y);
            return new() { Name = "lblPlayerName", Location = lblLocation, Size = lblSize, Font = new("Segoe UI", TEXT_SIZE, FontStyle.Bold, GraphicsUnit.Point), Text = "Player Name" };
        }
    }

    /// <summary>
    /// Fills the Game's panels from rummy state and wires click handlers. Each card-showing method
    /// empties its panel before adding new pictures.
    /// </summary>
    public static class GUIRender
    {
        #region Panels Init
        public static void ShowPanels(Game gameForm)
        {
            foreach (Panel panel in gameForm.playersPanel)
            {
                gameForm.Controls.Add(panel);
            }
            foreach (Label lbl in gameForm.playersLabel)
            {
                gameForm.Controls.Add(lbl);
            }
            foreach (Panel panel in gameForm.meldsPanel)
            {
                gameForm.Controls.Add(panel);
            }
            // The last entry is the add-new-meld panel appended by CreateMeldPanels.
            gameForm.meldsPanel[gameForm.meldsPanel.Count - 1].Click += gameForm.addNewMeldPanel_Click;
            gameForm.Controls.Add(gameForm.deckPanel);
            // Wired once for each new panel, so an empty pile still takes a discard and one click is
            // one move.
            gameForm.discardPanel.Click += gameForm.DrawDropCardFromDiscard_Click;
            gameForm.Controls.Add(gameForm.discardPanel);
            gameForm.Controls.Add(gameForm.playerPanel);
            gameForm.Controls.Add(gameForm.playerLabel);
        }

        /// <summary>
        /// Removes and disposes the controls inside parent, and the images of its pictures, which
        /// Controls.Clear would leave undisposed on every redraw.
        /// </summary>
        public static void ClearAndDispose(Control parent)
        {
            // Disposing a control removes it from its parent's Controls, so the loop walks a
            // copied list. Children are emptied first, recursively. The parent itself is kept.
            foreach (Control control in parent.Controls.Cast<Control>().ToList())
            {
                ClearAndDispose(control);
                // The image is read before Dispose and released after it, so each image file is
                // freed on every redraw.
                Image image = (control as PictureBox)?.Image;
                control.Dispose();
                image?.Dispose();
            }
        }
        #endregion

        #region Show Players Hand
        public static void ShowPlayersHand(Game gameForm)
        {
            // Removing the current hand lines the rest up with playersPanel in seat order, as
            // ShowPlayersNames does for labels. Example: with 4 players and turn 1, hands 0, 2 and
            // 3 go to panels 0, 1 and 2.
            List<List<Card>> playersHands = gameForm.rummy.PlayersHands;
            List<Card> currentHand = playersHands[gameForm.rummy.PlayerTurn];
            playersHands.Remove(currentHand);
            for (int i = 0; i < playersHands.Count; i++)
            {
                ClearAndDispose(gameForm.playersPanel[i]);

                for (int j = 0; j < playersHands[i].Count; j++)
                {
                    PictureBox cardPictureBox = CardPictureOf(playersHands[i][j], j, gameForm.rummy.HandSize);
                    gameForm.playersPanel[i].Controls.Add(cardPictureBox);
                }
            }
        }

        /// <summary>
        /// Cards are placed right to left. With handSize 7, card 0 sits at Left 112 and ends at
        /// 183, the panel's right edge, and card 6 sits at 16. The spacing uses the base HandSize,
        /// not the current count, so an eighth card lands at 0.
        /// </summary>
        private static PictureBox CardPictureOf(Card cardToShow, int cardIndex, int handSize)
        {
            string cardImagePath = $@"images/71x96/{cardToShow.FaceValue}{cardToShow.Suit}.png";
            return new()
            {
                Image = Image.FromFile(cardImagePath),
                Text = $"{cardToShow.FaceValue}",
                Width = CARD_WIDTH,
                Height = CARD_HEIGHT,
                Left = CARD_OFFSET * (handSize - cardIndex),
                Tag = cardToShow
            };
        }
        #endregion

        #region Show Melds
        public static void ShowMelds(Game gameForm)
        {
            List<Meld> melds = gameForm.rummy.Melds;
            for (int i = 0; i < melds.Count; i++)
            {
                gameForm.meldsPanel[i].Controls.Clear();

                for (int j = 0; j < melds[i].Count; j++)
                {
                    PictureBox cardPictureBox = SmallCardPictureOf(melds[i][j], j, melds[i].Count);
                    // The Card Tag set by SmallCardPictureOf is replaced with the Meld, which
                    // addCardToMeld_Click reads.
                    cardPictureBox.Tag = melds[i];
                    cardPictureBox.Click += gameForm.addCardToMeld_Click;
                    gameForm.meldsPanel[i].Controls.Add(cardPictureBox);
                }
            }
        }

        /// <summary>
        /// Same right-to-left spacing at the small size. A meld of 3 places its cards at Left 24,
        /// 16 and 8 in a panel 60 wide.
        /// </summary>
        private static PictureBox SmallCardPictureOf(Card cardToShow, int cardIndex, int handSize)
        {
            string cardImagePath = $@"images/36x48/{cardToShow.FaceValue}{cardToShow.Suit}.png";
            return new()
            {
                Image = Image.FromFile(cardImagePath),
                Text = $"{cardToShow.FaceValue}",
                Width = SMALL_CARD_WIDTH,
                Height = SMALL_CARD_HEIGHT,
                Left = SMALL_CARD_OFFSET * (handSize - cardIndex),
                Tag = cardToShow
            };
        }
        #endregion

        #region Show Names
        /// <summary>
        /// iLbl counts the skipped current player so that later players shift down one label.
        /// Example: with 4 players and turn 2, players 0 and 1 take labels 0 and 1, player 2 goes
        /// to playerLabel, and player 3 takes label 2.
        /// </summary>
        public static void ShowPlayersNames(Game gameForm)
        {
            List<Player> players = gameForm.rummy.Players;

            int iLbl = 0;
            for (int i = 0; i < players.Count; i++)
            {
                if (i == gameForm.rummy.PlayerTurn)
                {
                    gameForm.playerLabel.Text = players[i].Name;
                    iLbl++;
                    continue;
                }
                gameForm.playersLabel[i - iLbl].Text = players[i].Name;
            }
        }
        #endregion

        #region Show Deck
        public static void ShowDeck(Game gameForm)
        {
            ClearAndDispose(gameForm.deckPanel);
            // An empty deck leaves the panel with no picture, so this method wires no draw
            // handler.
            if (gameForm.rummy.DeckCount > 0)
            {
                string deckImagePath = @"images/71x96/cardback.png";
                gameForm.deckPanel.Controls.Add(new PictureBox()
                {
                    Image = Image.FromFile(deckImagePath),
                    Text = "Main Deck",
                    Width = CARD_WIDTH,
                    Height = CARD_HEIGHT
                });
                // The handler goes on the new picture; ClearAndDispose has already dropped the
                // previous one.
                gameForm.deckPanel.Controls[0].Click += gameForm.DrawCardFromDeck_Click;
            }
        }

        public static void ShowDiscard(Game gameForm)
        {
            ClearAndDispose(gameForm.discardPanel);
            // With an empty pile there is no picture, but the panel's own handler from ShowPanels
            // still takes clicks.
            if (gameForm.rummy.DiscardCount > 0)
            {
                Card discardTopCard = gameForm.rummy.DiscardTopCard;
                string discardImagePath = $@"images/71x96/{discardTopCard.FaceValue}{discardTopCard.Suit}.png";
                gameForm.discardPanel.Controls.Add(new PictureBox()
                {
                    Image = Image.FromFile(discardImagePath),
                    Text = "Discard Deck",
                    Width = CARD_WIDTH,
                    Height = CARD_HEIGHT
                });
                gameForm.discardPanel.Controls[0].Click += gameForm.DrawDropCardFromDiscard_Click;
            }
        }
        #endregion

        #region Player hand
        /// <summary>
        /// Only these pictures get the selection handler. Each redraw builds new ones with no
        /// border.
        /// </summary>
        public static void ShowPlayerHand(Game gameForm)
        {
            ClearAndDispose(gameForm.playerPanel);

            List<Card> playersHand = gameForm.rummy.PlayersHands[gameForm.rummy.PlayerTurn];

            for (int i = 0; i < playersHand.Count; i++)
            {
                PictureBox cardPictureBox = CardPictureOf(playersHand[i], i, gameForm.rummy.HandSize);
                cardPictureBox.Click += gameForm.CurrentHandCard_Click;
                gameForm.playerPanel.Controls.Add(cardPictureBox);
            }
        }
        #endregion

        #region MessageBoxs
        public static void ShowWinner(Player player)
        {
            MessageBox.Show("Congratulations!, " + player.Name + " you are the winner of this game.");
        }
        #endregion
    }
    #endregion

}
