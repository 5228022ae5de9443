namespace Boomerang.Model
{
    /// <summary>
    /// A tile drawn in front of the stage; it takes no part in play.
    /// </summary>
    public abstract class ForeGround : BaseObject
    {
    }
}
