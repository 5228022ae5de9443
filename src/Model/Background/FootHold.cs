/*
 * Platform tile of 24 by 24 with two thin rectangles. Heroine tests colLanding to land and to stay
 * landed, and tests colTouching before allowing a drop.
 */
using System.Windows;

using GameHelper.Collisions;

namespace Boomerang.Model.Background
{
    public class FootHold : BaseObject
    {
        public const double Width = 24;
        public const double Height = 24;

        /// <summary>
        /// オブジェクトに着地するために必要な当たり判定
        /// </summary>
        public CollisionRect colLanding;

        /// <summary>
        /// 頭をぶつけるために必要な当たり判定
        /// </summary>
        public CollisionRect colTouching;
      
        public FootHold()
        {
            colLanding = new CollisionRect(this);
            colLanding.width = Width;
            colLanding.height = 6;
            colLanding.indexX = -Width / 2;
            // This gives a y offset of -14, which is Height/2 plus 2 above the position, with a
            // strip 6 high.
            colLanding.indexY = -Height / 2 - 2;

            colTouching = new CollisionRect(this);
            colTouching.width = Width;
            colTouching.height = 1;
            colTouching.indexX = -Width/2;
            // This gives an offset of -25: a strip one pixel high, 11 above the landing strip's
            // offset.
            colTouching.indexY = -Height - colTouching.height;
        }
    }
}
