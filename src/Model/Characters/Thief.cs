/*
 * Models a thief enemy that only moves sideways. The constructor sets its hit box size, hit points
 * and speed from its kind, and sets the sign of that speed from its side. Each Update call moves
 * the thief by its X speed and raises the OnMoved notification so attached sprites can redraw.
 * When the thief is outside the range -32 to 672, Update asks for removal. Removal only queues the
 * thief on the game screen's deletion list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using GameHelper.Collisions;

namespace Boomerang.Model.Characters
{
    public class Thief : BaseObject, IRemovable
    {

        public enum Kind { Purple, White, Black }

        public Side Side;
        private Side _side;
        public Kind _kind;

        /// <summary>
        /// Each kind sets the hit box offset to minus half its size: 40 wide with offset -20 for
        /// White and Black, 120 wide with offset -60 for Purple.
        /// </summary>
        public GameHelper.Collisions.CollisionRect colHit;

        /// <summary>
        /// Set from the kind: Purple starts with 4, White with 2 and Black with 1.
        /// </summary>
        public int hitpoint;

        public Thief(Side side, Kind kind)
        {
            this._kind = kind;
            colHit = new GameHelper.Collisions.CollisionRect(this);

            switch (_kind)
            {
                case Kind.White:
                case Kind.Black:
                    colHit.width = 40;
                    colHit.height = 40;
                    colHit.indexX = -20;
                    colHit.indexY = -20;
                    break;
                case Kind.Purple:
                    colHit.width = 120;
                    colHit.height = 120;
                    colHit.indexX = -60;
                    colHit.indexY = -60;
                    break;
                    
            }

            switch (_kind)
            {
                case Kind.White:
                    hitpoint = 2;
                    break;
                case Kind.Black:
                    hitpoint = 1;
                    break;
                case Kind.Purple:
                    hitpoint = 4;
                    break;
            }


            _side = side;
            // Kind picks the speed (Black 7, White 5, Purple 3) and side picks the sign. A
            // left-side Black thief gets -7, so X falls by 7 on each Update.
            switch (side)
            {
                case Side.left:
                    switch (_kind)
                    {
                        case Kind.White:
                            this.velocity.X = -5;
                            break;
                        case Kind.Black:
                            this.velocity.X = -7;
                            break;
                        case Kind.Purple:
                            this.velocity.X = -3;
                            break;
                    }
                    break;
                case Side.right:
                    switch (_kind)
                    {
                        case Kind.White:
                            this.velocity.X = 5;
                            break;
                        case Kind.Black:
                            this.velocity.X = 7;
                            break;
                        case Kind.Purple:
                            this.velocity.X = 3;
                            break;
                    }
                    
                    break;
            }
            // Vertical speed is zero, and Update only ever changes X.
            this.velocity.Y = 0;

           

        }

        public void Update() {

            position.X += this.velocity.X;

            // The two checks cannot both be true for one X. For example, a right-moving Black
            // thief at X 670 reaches 677 on the next Update and is queued for deletion.
            if(position.X > 672) Remove();
            if (position.X < -32) Remove();

            // The notification fires after the move, so listeners read the updated position.
            OnMoved(this);
        }

        public void Remove()
        {
            // This does not detach the thief itself; it only adds it to the screen's
            // pending-deletion list.
            GameScreen.Instance.InstancesThief2Del.Add(this);
        }

    }
}
