/*
 * Lists the three ways a game can end: normal, time over, or cleared.
 */
namespace  Boomerang.Game
{
    public enum ReasonGameOver { Normal, TimeOver, Clear };
}
