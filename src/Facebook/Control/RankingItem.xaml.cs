/*
 * Code-behind for a XAML user control whose constructor only loads its markup.
 */
namespace Boomerang.Facebook.Control
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    public partial class RankingItem : UserControl
    {
        public RankingItem()
        {
            InitializeComponent();
        }
    }
}
