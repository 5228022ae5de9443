/*
 * Axis-aligned rectangle collision, given by offsets from the owner's position plus a width and
 * height.
 */
using System;
using System.Windows;

namespace GameHelper.Collisions
{
    public class CollisionRect : Collision
    {
        /// <summary>
        /// オブジェクトの座標からのX方向のオフセット
        /// </summary>
        public double indexX;

        /// <summary>
        /// オブジェクトの座標からのY方向のオフセット
        /// </summary>
        public double indexY;

        /// <summary>
        /// Heroine and FootHold set indexX to minus half the width, which centers the rectangle
        /// horizontally on the owner.
        /// </summary>
        public double width;
        public double height;

        public CollisionRect(GameHelper.Model.Object owner)
            : base(owner)
        {
           
        }
    }
}
