/*
 * A ForeGround tile with no members of its own; the sprite Foreground01 takes it as its model and
 * draws it.
 */
namespace Boomerang.Model
{
    public class Foreground01 : ForeGround
    {
    }
}
