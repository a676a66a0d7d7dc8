namespace GameLibraries
{
    public enum FaceValue { Ace = 1, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, Jack, Queen, King }

    public enum Suit { Clubs, Diamonds, Hearts, Spades }

    /// <summary>
    /// One card of a standard 52-card deck. Its FaceValue and Suit name its image file.
    /// </summary>
    public class Card
    {
        public FaceValue FaceValue { get; }
        public Suit Suit { get; }

        public Card(FaceValue faceValue, Suit suit)
        {
            FaceValue = faceValue;
            Suit = suit;
        }
    }
}
