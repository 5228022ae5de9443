/*
 * Checks CollisionHelper.IsHit for pairs of rectangles, circles and a segment, each placed through
 * a bare model object that carries only a position. Each test puts shapes just at and just past
 * the touching distance, so it pins where the boundary lies. Edges that only touch count as no hit
 * for rectangles, but as a hit for circles and for circle against segment. The argument order is
 * swapped in some checks, so IsHit is expected to give the same answer either way.
 */
using System.Windows;
using GameHelper.Collisions;
using Xunit;

namespace Boomerang.Tests
{
    public class CollisionTests
    {
        static GameHelper.Model.Object At(double x, double y)
        {
            return new GameHelper.Model.Object { position = new Point(x, y) };
        }

        /// <summary>
        /// A 10 by 10 rectangle whose position is (x, 0); only x varies, so the rectangles differ
        /// only along one axis.
        /// </summary>
        static CollisionRect Rect(double x)
        {
            return new CollisionRect(At(x, 0)) { width = 10, height = 10 };
        }

        static CollisionCircle Circle(double x, double y)
        {
            return new CollisionCircle(At(x, y)) { radius = 10 };
        }

        [Fact]
        public void RectanglesThatOnlyTouchDoNotHit()
        {
            // With width 10, the rectangles at 0 and 10 share only the edge x = 10, which is not a
            // hit; moving the second to 9.9 gives a 0.1 overlap, which is a hit.
            Assert.False(CollisionHelper.IsHit(Rect(0), Rect(10)));
            Assert.False(CollisionHelper.IsHit(Rect(10), Rect(0)));
            Assert.True(CollisionHelper.IsHit(Rect(0), Rect(9.9)));
        }

        [Fact]
        public void CirclesThatTouchHit()
        {
            // Two radius 10 circles 20 apart touch exactly, which counts as a hit; at 20.1 apart
            // they do not.
            Assert.True(CollisionHelper.IsHit(Circle(0, 0), Circle(20, 0)));
            Assert.False(CollisionHelper.IsHit(Circle(0, 0), Circle(-20.1, 0)));
        }

        [Fact]
        public void ACircleHitsASegmentWithinRadiusPlusWidth()
        {
            // From (-10, 0) to (10, 0), 5 wide.
            var segment = new CollisionSegment(At(0, 0)) { length = 20, width = 5 };
            // Circle (0, 15) lies 15 from the segment, which is radius 10 plus width 5, so it
            // hits; at 15.1 it misses.
            Assert.True(CollisionHelper.IsHit(Circle(0, 15), segment));
            Assert.False(CollisionHelper.IsHit(Circle(0, 15.1), segment));
            // Circle (-25, 0) is 15 past the end at -10, so it hits; at -25.1 it misses, and 25.1
            // on the far side misses in the same way.
            Assert.True(CollisionHelper.IsHit(segment, Circle(-25, 0)));
            Assert.False(CollisionHelper.IsHit(segment, Circle(-25.1, 0)));
            Assert.False(CollisionHelper.IsHit(segment, Circle(25.1, 0)));
        }
    }
}
