/*
 * Turn phases checked by the tests: draw, drop, and a finished game.
 */
namespace GameLibraries
{
    public enum GamePhase
    {
        DRAW_CARD,
        DROP_CARD,
        GAME_FINISHED
    }
}
