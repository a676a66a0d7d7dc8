/*
 * Runs a game of Rummy, from dealing out a shuffled deck to finishing when a hand is empty. The
 * constructor deals the hands and turns one card onto the discard pile. Each turn a draw from
 * either pile moves the phase to DROP_CARD. Selected cards stay in selectedCards between calls,
 * and laying down a meld, adding to a meld or discarding uses them up. Discarding passes the turn
 * unless the hand became empty, which ends the game. CheckPhase guards every move.
 */
namespace GameLibraries
{
    /// <summary>
    /// One game of Rummy: the deck, the discard pile, the players' hands and the melds on the
    /// table. Every refused move throws with a message for the player and changes nothing.
    /// </summary>
    public class Rummy
    {
        public int NumberOfPlayers { get; }
        public int HandSize { get; } = 7;
        /// <summary>
        /// Index into Players. PlayerDropCard advances it modulo NumberOfPlayers, so with 3 players
        /// it goes 0, 1, 2, 0.
        /// </summary>
        public int PlayerTurn { get; private set; }
        public GamePhase GamePhase { get; private set; } = GamePhase.DRAW_CARD;
        public List<Player> Players { get; } = new();
        public List<Meld> Melds { get; } = new();

        private readonly Stack<Card> deck;
        private readonly Stack<Card> discard = new();
        /// <summary>
        /// Cards of the current hand toggled by playerSelectCard. If a move is refused, the
        /// selection stays as it was, because only LayDownSelectedCards clears it.
        /// </summary>
        private readonly List<Card> selectedCards = new();

        public int DeckCount => deck.Count;
        public int DiscardCount => discard.Count;
        /// <summary>
        /// Stack.Peek throws when the discard pile is empty, for example after the only discarded
        /// card has been drawn.
        /// </summary>
        public Card DiscardTopCard => discard.Peek();
        // A new outer list on every read, since GUIRender.ShowPlayersHand removes the current hand
        // from it; the inner lists are the hands themselves.
        public List<List<Card>> PlayersHands => Players.Select(player => player.Hand).ToList();
        private List<Card> CurrentHand => Players[PlayerTurn].Hand;

        public Rummy(int numberOfPlayers)
        {
            // Six hands of 7 and the first discard leave 9 cards in the deck, and six hands fill
            // the 1024-pixel table.
            if (numberOfPlayers < 2 || numberOfPlayers > 6)
            {
                throw new ArgumentException("The number of players must be between 2 and 6.");
            }
            NumberOfPlayers = numberOfPlayers;

            Random random = new();
            List<Card> cards = new();
            foreach (Suit suit in Enum.GetValues(typeof(Suit)))
            {
                foreach (FaceValue faceValue in Enum.GetValues(typeof(FaceValue)))
                {
                    cards.Add(new Card(faceValue, suit));
                }
            }
            // Sorting by random keys shuffles the cards. The Stack constructor pushes them in
            // order, so the last card in the shuffle is popped first.
            deck = new Stack<Card>(cards.OrderBy(card => random.Next()));

            for (int i = 0; i < numberOfPlayers; i++)
            {
                Player player = new($"Player {i + 1}");
                for (int j = 0; j < HandSize; j++)
                {
                    player.Hand.Add(deck.Pop());
                }
                Players.Add(player);
            }
            // With 2 players this leaves 52 - 14 - 1 = 37 cards in the deck.
            discard.Push(deck.Pop());
        }

        public void PlayerDrawCardFromDeck()
        {
            DrawCardFrom(deck, "The deck is empty.");
        }

        public void PlayerDrawCardFromDiscard()
        {
            DrawCardFrom(discard, "The discard pile is empty.");
        }

        public void playerSelectCard(Card card)
        {
            CheckPhase(GamePhase.DROP_CARD, "Draw a card before you select one.");
            if (!CurrentHand.Contains(card))
            {
                throw new ArgumentException("That card is not in your hand.");
            }
            // Remove returns false when the card is not selected, so a second call on the same
            // card deselects it.
            if (!selectedCards.Remove(card))
            {
                selectedCards.Add(card);
            }
        }

        public void playerCreateMeld()
        {
            CheckPhase(GamePhase.DROP_CARD, "Draw a card before you lay down a meld.");
            // ValidMeldOf throws before Melds.Add, so a refused meld leaves the table and the hand
            // unchanged. An empty or short selection fails its three-card check.
            Melds.Add(new Meld(ValidMeldOf(selectedCards)));
            LayDownSelectedCards();
        }

        public void playerAddCardToMeld(Meld meld)
        {
            CheckPhase(GamePhase.DROP_CARD, "Draw a card before you add to a meld.");
            if (selectedCards.Count == 0)
            {
                throw new InvalidOperationException("Select the cards to add to the meld.");
            }
            // The whole meld is checked again with the new cards. For example, a run of 4, 5 and 6
            // of Hearts plus the 7 of Hearts becomes 4 to 7. Clearing and refilling keeps the same
            // Meld instance that Melds holds.
            List<Card> cards = ValidMeldOf(meld.Concat(selectedCards).ToList());
            meld.Clear();
            meld.AddRange(cards);
            LayDownSelectedCards();
        }

        public void PlayerDropCard()
        {
            CheckPhase(GamePhase.DROP_CARD, "Draw a card before you discard.");
            if (selectedCards.Count != 1)
            {
                throw new InvalidOperationException("Select exactly one card to discard.");
            }
            discard.Push(selectedCards[0]);
            // If this was the last card, the phase becomes GAME_FINISHED, so the check below
            // leaves the turn with the winner.
            LayDownSelectedCards();
            // The turn stays with a winner.
            if (GamePhase == GamePhase.DROP_CARD)
            {
                PlayerTurn = (PlayerTurn + 1) % NumberOfPlayers;
                GamePhase = GamePhase.DRAW_CARD;
            }
        }

        public bool hasTheCurrentPlayerWon()
        {
            return CurrentHand.Count == 0;
        }

        private void DrawCardFrom(Stack<Card> pile, string emptyPileMessage)
        {
            CheckPhase(GamePhase.DRAW_CARD, "You have already drawn a card this turn.");
            if (pile.Count == 0)
            {
                throw new InvalidOperationException(emptyPileMessage);
            }
            CurrentHand.Add(pile.Pop());
            GamePhase = GamePhase.DROP_CARD;
        }

        private void CheckPhase(GamePhase phase, string wrongPhaseMessage)
        {
            // Checked first, so every move after a win gets this message whatever phase it
            // expects.
            if (GamePhase == GamePhase.GAME_FINISHED)
            {
                throw new InvalidOperationException("The game is over.");
            }
            if (GamePhase != phase)
            {
                throw new InvalidOperationException(wrongPhaseMessage);
            }
        }

        private void LayDownSelectedCards()
        {
            // Card does not override Equals, so Contains matches the selected instances by
            // reference.
            CurrentHand.RemoveAll(selectedCards.Contains);
            selectedCards.Clear();
            if (hasTheCurrentPlayerWon())
            {
                GamePhase = GamePhase.GAME_FINISHED;
            }
        }

        /// <summary>
        /// Returns the cards in face-value order when they form a set (3 or 4 cards of one face
        /// value, each of another suit) or a run (3 or more cards of one suit with consecutive
        /// face values, Ace low); throws otherwise.
        /// </summary>
        private static List<Card> ValidMeldOf(List<Card> cards)
        {
            List<Card> ordered = cards.OrderBy(card => card.FaceValue).ToList();
            // The number of distinct suits must equal the number of cards, which caps a set at 4.
            // Three sevens in Clubs, Hearts and Spades pass.
            bool isSet = cards.All(card => card.FaceValue == cards[0].FaceValue)
                && cards.Select(card => card.Suit).Distinct().Count() == cards.Count;
            bool isRun = cards.All(card => card.Suit == cards[0].Suit)
                && Enumerable.Range(0, ordered.Count).All(i => ordered[i].FaceValue - ordered[0].FaceValue == i);
            // Without the count check, two cards of one value in different suits would pass isSet.
            if (cards.Count < 3 || !isSet && !isRun)
            {
                throw new InvalidOperationException("A meld is 3 or 4 cards of one value in different suits, or 3 or more cards in a row of one suit.");
            }
            return ordered;
        }
    }
}
