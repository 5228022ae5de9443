using System.Windows;
using System.Windows.Controls;

using System.Windows.Resources;
using System.Windows.Media.Animation;
using Boomerang.Effect;
using Boomerang.Properties;
using Boomerang.Mixi.Form;
using Boomerang.Network.XML;

namespace Boomerang.Screen
{
    public partial class PostScoreScreen : UserControl
    {
        /// <summary>
        /// Screen shown for posting a score; the constructor does no setup.
        /// </summary>
        public PostScoreScreen()
        {
        }
    }
}
