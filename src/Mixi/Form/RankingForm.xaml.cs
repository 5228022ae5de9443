/*
 * Code-behind for a second ranking user control whose constructor also performs no setup.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Resources;
using System.Windows.Media.Animation;
using Boomerang.Game;

namespace Boomerang.Mixi.Form
{
    public partial class RankingForm : UserControl
    {
        public RankingForm()
        {
        }
    }
}
