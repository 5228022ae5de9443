/*
 * Returns "FoolCache=" followed by a process-wide counter that rises by one on each call.
 */
namespace Boomerang.Helper.Data
{
    public class FoolCache
    {
        private static ulong value = 0;

        public static string GetFollCache()
        {
            FoolCache.value++;
            // The first call returns "FoolCache=1"; on reaching ulong.MaxValue the counter resets,
            // so that value is never returned.
            if (value == ulong.MaxValue)
            {
                value = 0;
            }
            return ("FoolCache=" + FoolCache.value);     
        }
    }
}
