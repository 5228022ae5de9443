/*
 * A Collision shaped as a circle: it adds a public radius and passes its owner object to the base
 * constructor.
 */
namespace GameHelper.Collisions
{
    public class CollisionCircle : Collision
    {
        public double radius;

        public CollisionCircle(GameHelper.Model.Object owner)
            : base(owner)
        {

        }
    }
}
