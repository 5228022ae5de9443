/*
 * Schedules Thief appearances: each AppearData entry pairs a time with a Y position, a Thief kind
 * and the side it enters from. The array is public, static and mutable, so every reader shares one
 * instance, and any write changes the schedule for all later readers. Entries run in nondecreasing
 * time order. A reader can therefore walk them with a single advancing index and release each
 * entry whose time has been reached.
 */
using Boomerang.Model.Characters;
namespace Boomerang.Data
{
    /// <summary>
    /// Only the static data field lives here; the class holds no instance state and is not
    /// instantiated in the shown code.
    /// </summary>
    public class TargetTable
    {
        /// <summary>
        /// Holds 95 entries spanning times 0 to 1720. Y takes only the seven values 60 to 420 in
        /// steps of 60, and the kinds are Black, White and Purple. Several entries can share one
        /// time, up to four at 1600. The entries at 240 (Y 360, Black, left) and at 1600 (Y 300,
        /// Purple, right) each appear twice as identical but separate elements, so a reader that
        /// handles every element handles both. Times 600 to 780 repeat times 0 to 180 shifted by
        /// 600. Times 1610 to 1720 repeat times 1410 to 1520 shifted by 200.
        /// </summary>
        public static AppearData []
data = new AppearData[] {
    new AppearData() { time = 0, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 30, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 60, Y = 360, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 90, Y = 300, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 120, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 150, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 180, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 180, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 240, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 240, Y = 120, kind = Thief.Kind.White, side = Side.left },
	new AppearData() { time = 240, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 240, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 260, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 300, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 300, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 320, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 340, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 360, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 380, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 400, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 410, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 420, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 430, Y = 120, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 430, Y = 60, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 440, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 450, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 460, Y = 420, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 480, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 500, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 500, Y = 120, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 520, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 540, Y = 120, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 550, Y = 300, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 600, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 630, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 660, Y = 360, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 690, Y = 300, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 720, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 750, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 780, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 780, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 840, Y = 240, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 840, Y = 120, kind = Thief.Kind.White, side = Side.left },
	new AppearData() { time = 840, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 840, Y = 360, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 860, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 880, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 900, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 920, Y = 60, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 940, Y = 360, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 960, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 980, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1000, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1010, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1020, Y = 420, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 1030, Y = 360, kind = Thief.Kind.White, side = Side.left },
	new AppearData() { time = 1030, Y = 300, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1040, Y = 180, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1050, Y = 300, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1060, Y = 420, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 1080, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1100, Y = 180, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1100, Y = 120, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 1110, Y = 120, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1130, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1140, Y = 180, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 1200, Y = 360, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1240, Y = 360, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1250, Y = 180, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1260, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1280, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1300, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1320, Y = 360, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1330, Y = 420, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1340, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1350, Y = 420, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 1400, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1410, Y = 420, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 1430, Y = 240, kind = Thief.Kind.White, side = Side.left },
	new AppearData() { time = 1440, Y = 360, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1460, Y = 180, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1480, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1520, Y = 180, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 1540, Y = 420, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1560, Y = 240, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1600, Y = 300, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 1600, Y = 180, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1600, Y = 120, kind = Thief.Kind.Purple, side = Side.left },
	new AppearData() { time = 1600, Y = 300, kind = Thief.Kind.Purple, side = Side.right },
	new AppearData() { time = 1610, Y = 420, kind = Thief.Kind.White, side = Side.right },
	new AppearData() { time = 1630, Y = 240, kind = Thief.Kind.White, side = Side.left },
	new AppearData() { time = 1640, Y = 360, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1660, Y = 180, kind = Thief.Kind.Black, side = Side.right },
	new AppearData() { time = 1680, Y = 360, kind = Thief.Kind.Black, side = Side.left },
	new AppearData() { time = 1720, Y = 180, kind = Thief.Kind.Purple, side = Side.right },
};
    }
}
