/*
 * Tests overlap between collision shapes, each placed by an offset from its owner's position.
 * IsHit is the entry point: it rejects null or disabled shapes and sends circle-circle, rect-rect
 * and circle-segment pairs to the matching test. It then follows the next links, so a chain of
 * shapes on each side acts as one compound shape. Each pair test adds the owner position to the
 * shape offset before comparing, so both owners need current positions when it is called.
 */
using System.Windows;
using Boomerang;
using GameHelper;
namespace GameHelper.Collisions
{
	public class CollisionHelper
	{
		/// <summary>
		/// Chains are searched depth first. While no hit has been found, a is tested against b.next
		/// and its successors, then a.next against the whole chain from b, so every pairing is
		/// reached and the search stops at the first hit. Unlisted pairings, such as circle with
		/// rect, count as no hit for that pair only. A null or disabled shape returns before its
		/// next link is followed, so shapes linked after it are not reached.
		/// </summary>
		public static bool IsHit(Collision a, Collision b)
		{
			bool isHit = false;
			if (a == null || b == null)
			{
				return false;
			}
			if (a.IsToCheck == false || b.IsToCheck == false)
			{
				return false;
			}
			if (a is CollisionCircle && b is CollisionCircle)
			{
				isHit = IsHitCircles((CollisionCircle)a, (CollisionCircle)b);
			}
			else if (a is CollisionRect && b is CollisionRect)
			{
				isHit = IsHitRect((CollisionRect)a, (CollisionRect)b);
			}
			else if (a is CollisionCircle && b is CollisionSegment)
			{
				isHit = IsHitSegmentCircle((a as CollisionCircle), (b as CollisionSegment));
			}
			else if (b is CollisionCircle && a is CollisionSegment)
			{
				isHit = IsHitSegmentCircle((b as CollisionCircle), (a as CollisionSegment));
			}
			if (b.next != null && !isHit)
			{
				isHit = IsHit(a, b.next);
			}
			if (!isHit && a.next != null)
			{
				isHit = IsHit(a.next, b);
			}
			return isHit;
		}
		public static bool IsHitCircles(CollisionCircle a, CollisionCircle b)
		{
			// 二つの円が当たるのは、中心の距離が半径の和より小さい時。
			double r = a.radius + b.radius;
			double x = (a.position.X + a.Owner.position.X) - (b.position.X + b.Owner.position.X);
			double y = (a.position.Y + a.Owner.position.Y) - (b.position.Y + b.Owner.position.Y);
			if (x > r || y > r)
			{
				return false;
			}
			// Comparing squares avoids a square root, and touching counts as a hit: radii 10 and 5
			// with a centre offset of (9, 12) give 81 + 144 = 225 = 15 squared, so the result is
			// true.
			if (x * x + y * y <= r * r)
			{
				return true;
			}

			return false;
		}
		public static bool IsHitRect(CollisionRect a, CollisionRect b)
		{
			// 二つの矩形が当たる時は、座標の重なりをX座標とY座標でそれぞれ調べ、XもY座標も重なっていたら。

			double position_a_x = a.Owner.position.X + a.position.X;
			double position_b_x = b.Owner.position.X + b.position.X;
			double position_a_y = a.Owner.position.Y + a.position.Y;
			double position_b_y = b.Owner.position.Y + b.position.Y;

			// indexX and indexY shift the box corner from the shape position; with indexX -20 and
			// width 40, the box spans 20 on either side of it.
			double a_x1 = position_a_x + a.indexX;
			double a_x2 = position_a_x + a.indexX + a.width;
			double b_x1 = position_b_x + b.indexX;
			double b_x2 = position_b_x + b.indexX + b.width;

			double a_y1 = position_a_y + a.indexY;
			double a_y2 = position_a_y + a.indexY + a.height;
			double b_y1 = position_b_y + b.indexY;
			double b_y2 = position_b_y + b.indexY + b.height;
			// The strict comparisons mean boxes that only share an edge do not hit: a spanning x 0
			// to 10 and b spanning 10 to 20 need 10 > 10, which is false.
			if ((a_x1 < b_x2) && (a_x2 > b_x1) && (a_y1 < b_y2) && (a_y2 > b_y1))
			{
				return true;
			}
			return false;
		}


		public static bool IsHitSegmentCircle(CollisionCircle cir, CollisionSegment seg)
		{
			double ax = (cir.Owner.position.X + cir.position.X);
			double ay = (cir.Owner.position.Y + cir.position.Y);

			Point p1;
			Point p2;
			seg.GetEdgePoints(out p1, out p2);

			double distance;//線分と互いの距離


			// 線分の方向ベクトル
			double vecx = p2.X - p1.X;
			double vecy = p2.Y - p1.Y;

			// 円の中心から線分 p1 への方向ベクトル
			double vx = p1.X - ax;
			double vy = p1.Y - ay;

			// 線分の方向ベクトルの長さの2乗
			double sq_length = vecx * vecx + vecy * vecy;

			// A zero-length segment would divide by zero when t is computed, so it is measured as
			// a single point instead.
			if (sq_length == 0)
			{
				// 線分が点だったときは、中心座標と線分との距離を返して終わり。
				distance = System.Math.Sqrt(vx * vx + vy * vy);
			}
			else
			{
				// 線分の方向ベクトルと、円の中心から線分 p1 への方向ベクトルの内積
				double dot = vecx * vx + vecy * vy;

				// 内分比 (線分を t:(1-t) に内分する点が、円から最も近い点である)
				double t = -(dot / sq_length);

				// t を 0～1 の範囲に収める
				if (t < 0) { t = 0; }
				// Clamping keeps the nearest point on the segment itself, so a centre lying beyond
				// an end is measured to that endpoint.
				if (t > 1) { t = 1; }

				// 線分上の、円から最も近い点の座標
				double damn_x = t * vecx + p1.X;
				// Example: p1 (0, 0), p2 (10, 0), centre (5, 3) give v = (-5, -3), dot = -50,
				// sq_length = 100 and t = 0.5. The closest point is then (5, 0) at distance 3.
				double damn_y = t * vecy + p1.Y;

				// 上の座標から中心座標までの距離
				distance = System.Math.Sqrt((damn_x - ax) * (damn_x - ax) + (damn_y - ay) * (damn_y - ay));
			}

			// seg.width widens the segment into a band, so in the example above the test hits once
			// radius plus width reaches 3.
			if (distance <= (cir.radius + seg.width))
			{
				return true;
			}

			return false;
		}
	}
}
