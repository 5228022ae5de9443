/*
 * Point marker that flies to the fixed spot (230, 20), turning toward it by at most 0.18 radians
 * per frame. It removes itself on arrival or after falling below y 510. This Update replaces the
 * base one, so Effect's 40-frame limit does not apply.
 */
using System;
using System.Windows;


namespace Boomerang.Model.Effect
{
    public class EffectGetPoint : Effect
    {
        /// <summary>
        /// Hides BaseObject's speed field within this class.
        /// </summary>
        public const double speed = 10.0;
        public const double theta = 0.18;

        private EffectGetPointType type;

        public EffectGetPointType Type
        {
            get { return type; }
        }

        public EffectGetPoint(EffectGetPointType _type)
        {
            type = _type;
        }

        Point DstPoint = new Point(220 + 10, 10 + 10);

        public override void Update()
        {
            double DiffPointX = DstPoint.X - position.X;
            double DiffPointY = DstPoint.Y - position.Y;
            // A type not listed below keeps its velocity and moves in a straight line.
            switch (type)
            {
                case EffectGetPointType.優:
                case EffectGetPointType.良:
                case EffectGetPointType.可:
                case EffectGetPointType.不可:
                    double vecX, vecY;
                    double diffX = velocity.X;
                    double diffY = velocity.Y;
                    double diffDst = Math.Pow((double)DiffPointX * (double)DiffPointX + (double)DiffPointY * (double)DiffPointY, 0.5);

                    if (diffDst != 0)
                    {
                        vecX = ((double)DiffPointX / diffDst) * speed;
                        vecY = ((double)DiffPointY / diffDst) * speed;
                    }
                    else
                    {
                        vecX = 0;
                        vecY = speed;
                    }

                    // 0.18[rad] 回転後のXY値
                    double dst_X1 = Math.Cos(theta) * diffX - Math.Sin(theta) * diffY;
                    double dst_Y1 = Math.Sin(theta) * diffX + Math.Cos(theta) * diffY;

                    // At a current speed of 10, this holds when the wanted direction is within
                    // 0.18 rad of the current one, and the velocity then snaps to it; a zero
                    // velocity also passes (0 >= 0) and snaps. Otherwise the rotated velocity
                    // closer to the target is taken. Example: velocity (10, 0) with the target
                    // straight above. Rotating by +0.18 gives (9.84, 1.79) and by -0.18 gives
                    // (9.84, -1.79); the second has the larger dot product with the upward offset
                    // and is chosen.
                    if (diffX * vecX + diffY * vecY >= diffX * dst_X1 + diffY * dst_Y1)
                    {
                        velocity.X = vecX;
                        velocity.Y = vecY;
                    }
                    else
                    {
                        //-0.18[rad]回転後のXY値
                        double dst_X2 = Math.Cos(theta) * diffX + Math.Sin(theta) * diffY;
                        double dst_Y2 = -Math.Sin(theta) * diffX + Math.Cos(theta) * diffY;

                        if (DiffPointX * dst_X1 + DiffPointY * dst_Y1 >= DiffPointX * dst_X2 + DiffPointY * dst_Y2)
                        {
                            velocity.X = dst_X1;
                            velocity.Y = dst_Y1;
                        }
                        else
                        {
                            velocity.X = dst_X2;
                            velocity.Y = dst_Y2;
                        }
                    }
                    break;
            }

            position.X += velocity.X;
            position.Y += velocity.Y;

            // Distances come from before this frame's move; a squared distance of 30 means within
            // about 5.5 pixels.
            if (position.Y > 510)
            {
                Remove();
            }
            else if (DiffPointX * DiffPointX + DiffPointY * DiffPointY <= 30)
            {
                Remove();
            }

            OnMoved(this);
        }
    }
}
