/*
 * A fixed list of 64 screen positions on a 32-pixel horizontal grid, grouped into six rows by y:
 * 464, about 392, 324, about 252, about 184 and about 114.
 */
using System.Windows;

namespace Boomerang.Data
{
    public class FootHoldTable
    {
        /// <summary>
        /// The first 24 points form a full bottom row from x = -32 to 704, one cell past each end
        /// of the 0 to 640 range that Heroine.Update clamps x to. The upper rows cover only some
        /// columns. In every upper row except y = 324, each point adds 0 to 3 pixels to the row's
        /// base y, so some points in a row sit a little lower than others. The field is readonly,
        /// but its elements can still be overwritten.
        /// </summary>
        public static readonly Point[] table = {
            new Point(0 - 32, 464),
            new Point(0, 464),
            new Point(32, 464),
            new Point(32 * 2, 464),
            new Point(32 * 3, 464),
            new Point(32 * 4, 464),
            new Point(32 * 5, 464),
            new Point(32 * 6, 464),
            new Point(32 * 7, 464),
            new Point(32 * 8, 464),
            new Point(32 * 9, 464),
            new Point(32 * 10, 464),
            new Point(32 * 11, 464),
            new Point(32 * 12, 464),
            new Point(32 * 13, 464),
            new Point(32 * 14, 464),
            new Point(32 * 15, 464),
            new Point(32 * 16, 464),
            new Point(32 * 17, 464),
            new Point(32 * 18, 464),
            new Point(32 * 19, 464),
            new Point(32 * 20, 464),
            new Point(32 * 21, 464),
            new Point(32 * 22, 464),

            new Point(32 * 3, 392 + 2),
            new Point(32 * 4, 392 + 1),
            new Point(32 * 5, 392 + 0),
            new Point(32 * 8, 392 + 0),
            new Point(32 * 17, 392 + 1),
            new Point(32 * 18, 392 + 0),
            new Point(32 * 19, 392 + 1),
            new Point(32 * 20, 392 + 2),
            new Point(32 * 13, 392 + 2),

            new Point(0, 324),
            new Point(32 * 1, 324),
            new Point(32 * 2, 324),
            new Point(32 * 3, 324),
            new Point(32 * 11, 324),
            new Point(32 * 16, 324),
            new Point(32 * 17, 324),
            new Point(32 * 18, 324),

            new Point(32 * 6, 252 + 2),
            new Point(32 * 7, 252 + 2),
            new Point(32 * 8, 252 + 2),
            new Point(32 * 9, 252 + 2),
            new Point(32 * 12, 252 + 2),
            new Point(32 * 19, 252 + 2),
            new Point(32 * 20, 252 + 2),
            new Point(32 * 21, 252 + 2),
            new Point(32 * 22, 252 + 2),

            new Point(32 * 5, 184 + 1),
            new Point(32 * 6, 184 + 1),
            new Point(32 * 13, 184 + 0),
            new Point(32 * 14, 184 + 0),
            new Point(32 * 15, 184 + 0),
            new Point(32 * 16, 184 + 0),

            new Point(1 * 32, 114 + 3),
            new Point(5 * 32, 114 + 0),
            new Point(6 * 32, 114 + 1),
            new Point(7 * 32, 114 + 2),
            new Point(10 * 32, 114 + 1),
            new Point(15 * 32, 114 + 0),
            new Point(16 * 32, 114 + 1),
            new Point(17 * 32, 114 + 2)
        };
    }
}
