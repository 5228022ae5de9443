/*
 * Holds two public compile-time string constants shared across the application.
 */
using System.Windows;

namespace Boomerang.Const
{
    public class Const
    {
        public const string appcode = "YOUR_APP_CODE";
        public const string offerpalAppid = "YOUR_OFFERPAL_APP_ID";

    }
}
