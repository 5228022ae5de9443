/*
 * Code-behind for a ranking user control whose constructor does no setup of its own.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Resources;
using System.Windows.Media.Animation;
using Boomerang.Game;

namespace Boomerang.Facebook.Form
{
    public partial class RankingForm : UserControl
    {
        public RankingForm()
        {
        }
    }
}
