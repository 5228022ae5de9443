/*
 * Code-behind for the score-posting screen user control, whose constructor performs no
 * initialization of its own.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Resources;
using System.Windows.Media.Animation;
using Boomerang.Model.Effect;
using Boomerang.Mixi.Form;

namespace Boomerang.Screen
{
    public partial class PostScoreScreen : UserControl
    {
        public PostScoreScreen()
        {
        }
    }
}
