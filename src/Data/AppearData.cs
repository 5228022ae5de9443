/*
 * Record of a Y position, side, time and thief kind.
 */
using Boomerang.Model.Characters;


namespace Boomerang.Data
{
	public class AppearData
	{
		public double Y;
		public Side side;
		public ulong time;
		public Boomerang.Model.Characters.Thief.Kind kind;
	}
}
