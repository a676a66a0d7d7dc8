/*
 * A named player whose hand list callers change in place.
 */
namespace GameLibraries
{
    public class Player
    {
        public string Name { get; }
        public List<Card> Hand { get; } = new();

        public Player(string name)
        {
            Name = name;
        }
    }
}
