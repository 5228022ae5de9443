/*
 * Line-segment collision centered on the owner's position, described by length, angle and width.
 */
using System;
using System.Windows;

namespace GameHelper.Collisions
{
    public class CollisionSegment : Collision
    {
        public double length;
        public double width;
        /// <summary>
        /// In radians, as passed to Math.Cos and Math.Sin.
        /// </summary>
        public double angle;

        public CollisionSegment(GameHelper.Model.Object owner)
            : base(owner)
        {

        }

        /// <summary>
        /// 線分の両端の座標を得る
        /// </summary>
        public void GetEdgePoints(out Point a, out Point b)
        {
            // The ends lie half the length either side of the owner's position, along angle; width
            // and the inherited position field are not read. Example: owner at (100, 50), length
            // 10, angle 0 gives a = (105, 50) and b = (95, 50).
            a = new Point();
            b = new Point();

            double angle_cos = Math.Cos(this.angle);
            double angle_sin = Math.Sin(this.angle);
            double length_half = this.length / 2.0;

            a.X = Owner.position.X + angle_cos * length_half;
            a.Y = Owner.position.Y + angle_sin * length_half;

            b.X = Owner.position.X - angle_cos * length_half;
            b.Y = Owner.position.Y - angle_sin * length_half;
        }
    }
}
