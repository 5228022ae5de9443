/*
 * Shows how a game ended. On Loaded it fills in the formatted score and the reason, and for a new
 * best it also reveals the high-score notice and the post button. Each button asks the
 * PageSwitcher that holds this screen for another page: the Title, or a posting form given the
 * score.
 */
using System.Windows;
using System.Windows.Controls;

namespace Boomerang.Screen
{
    public partial class GameOver : UserControl
    {
        public ulong Score;
        public DieReason dieReason;
        public bool IsNewHighScore;

        /// <summary>
        /// GameScreen sets Score, dieReason and IsNewHighScore before it shows this screen.
        /// </summary>
        public GameOver()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            TextBlockScore.Text = Helper.Data.Score.ToStringFormat(Score);
            // Hit is the only reason with its own text; any other value reads as time over.
            TextBlockReason.Text = dieReason == DieReason.Hit ? "Hit" : "Time over";
            if (IsNewHighScore)
            {
                TextBlockNewHighScore.Visibility = Visibility.Visible;
                ButtonPostScore.Visibility = Visibility.Visible;
            }
        }

        private void ButtonTitle_Click(object sender, RoutedEventArgs e)
        {
            // This relies on the screen sitting directly in a PageSwitcher, because the as-cast
            // gives null for any other parent.
            PageSwitcher p = this.Parent as PageSwitcher;
            p.Navigate(new Title());
        }

        private void ButtonPostScore_Click(object sender, RoutedEventArgs e)
        {
            PageSwitcher p = this.Parent as PageSwitcher;
            FormPostingHighScore form = new FormPostingHighScore();
            // The form gets the plain decimal digits of Score, not the display text that
            // ToStringFormat builds.
            form.Score = Score.ToString();
            p.Navigate(form);
        }
    }
}
