using System.Windows;
using System.Windows.Controls;
using Boomerang.Helper.Data;

namespace Boomerang.Screen
{
    public partial class InitializePage : UserControl
    {
        /// <summary>
        /// The first page: reads the saved best score, then hands over to the Title once it is in
        /// the PageSwitcher.
        /// </summary>
        public InitializePage()
        {
            InitializeComponent();
            HighScore.ReadHighScore();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            PageSwitcher p = this.Parent as PageSwitcher;
            p.Navigate(new Title());
        }
    }
}
