/*
 * Models a thrown boomerang that flies out horizontally, slows, reverses and comes back, moving
 * one step per Update call. The constructor sets the direction from the side and places a hit box
 * centred on the position. Update changes the velocity, then the position, and queues removal once
 * the boomerang passes the far edge. It then counts the step in substatus and calls OnMoved.
 */
using GameHelper.Collisions;
using Boomerang.Helper;
using Boomerang.Game;
using Boomerang.Sprite;

namespace Boomerang.Model.Characters
{
    public class Boomerang : BaseObject, IRemovable
    {
        public CollisionRect colHit;
        public BoomerangStatus status;
        public enum BoomerangStatus
        {
            Going = 0,
            Coming,
        }
        /// <summary>
        /// Counts Update calls since creation; the sprite turns this count into a spin angle.
        /// </summary>
        public int substatus;
        private Side _side;
        public Boomerang(Side side)
        {
            // The 40 by 50 box is offset by half its size, so it spans x -20 to 20 and y -25 to 25
            // around the position.
            colHit = new CollisionRect(this);
            colHit.width  = 40;
            colHit.height = 50;
            colHit.indexX = -20;
            colHit.indexY = -25;

            status  = BoomerangStatus.Going;
            _side = side;

            // Side.left starts at -9 per step toward negative x, and Update pushes back by 0.13
            // per step, which eventually reverses the flight.
            switch (side)
            {
                case Side.left:
                    this.velocity.X = -9.0;
                    break;
                case Side.right:
                    this.velocity.X = 9.0;
                    break;
            }
            this.velocity.Y = 0;
        }
        public void Update()
        {
            switch (_side)
            {
                case Side.left:
                    // Starting at -9, velocity after n steps is -9 + 0.13n. That value is -0.03 at
                    // step 69 and first turns positive at step 70 (0.1), which is when status
                    // switches to Coming.
                    velocity.X += 0.13;
                    if (velocity.X > 0)
                    {
                        status = BoomerangStatus.Coming;
                    }
                    break;
                case Side.right:
                    velocity.X += -0.13;
                    if (velocity.X < 0)
                    {
                        status = BoomerangStatus.Coming;
                    }
                    break;
                default:
                    break;
            }

            position.X += velocity.X;

            switch (_side)
            {
                case Side.left:
                    // A left throw first moves toward negative x and is removed only after coming
                    // back past x 660; a right throw is removed after passing x -20.
                    if (this.position.X > 660) { this.Remove(); }
                    break;
                case Side.right:
                    if (this.position.X < -20) { this.Remove(); }
                    break;
            }

            substatus++;
            this.OnMoved(this);
        }

        public void Remove()
        {
            // Removal is only queued on GameScreen's list here, so the object is not detached by
            // this call itself.
            GameScreen.Instance.InstancesBoomerang2Del.Add(this);
        }
    }
}
