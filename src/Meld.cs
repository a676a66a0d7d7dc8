namespace GameLibraries
{
    /// <summary>
    /// Cards laid down on the table as a set or a run; a run is kept in face-value order.
    /// </summary>
    public class Meld : List<Card>
    {
        public Meld(IEnumerable<Card> cards) : base(cards)
        {
        }
    }
}
