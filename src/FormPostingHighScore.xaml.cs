/*
 * Form shown to send a score. The player types a name, and Submit hands the name and score to a
 * PostScore. Its callbacks either re-enable Submit after an error or switch back to the title
 * page. Cancel stops any running upload and also returns to the title.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Boomerang.Common;

namespace Boomerang
{
    public partial class FormPostingHighScore : UserControl
    {
        public FormPostingHighScore()
        {
            InitializeComponent();
            
            //スコア送信イベントを登録
            ranking.RankingError+= error;
            ranking.RankingReceive+= success;

            Result.Visibility = Visibility.Collapsed;
        }
        
        private PostScore ranking = new PostScore();

        private string score;

        /// <summary>
        /// This property is write-only: it stores the value that will be posted and shows it. If it
        /// is never set, score stays null and is sent as an empty score.
        /// </summary>
        public string Score
        {
            set
            {
                score = value;
                TextBlockScore.Text = value;
            }
        }

        /// <summary>
        /// Only an exactly empty name is refused; a name of spaces passes. After posting, Submit
        /// stays disabled until the error callback enables it again.
        /// </summary>
        private void BtnSubmit_Click( object sender, RoutedEventArgs e)
        {
            //名前が空だったら処理しない
            if (TextName.Text == "")
            {
                MessageBox.Show("Input your name.");
                return;
            }

            ranking.Post(TextName.Text, score);

            BtnSubmit.IsEnabled = false;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            ranking.Cancel();
            PostingCanvas.Visibility = Visibility.Collapsed;
            Result.Visibility = Visibility.Collapsed;
            Visibility = Visibility.Collapsed;
            // If an upload was running, its cancellation still reaches error afterwards, which
            // shows "canceled".
            ButtonClose_Click(sender, e);
        }
        private void error(object sender, PostScoreErrorEventArgs e)
        {
            //エラーなのでスコア送信ボタンを生き返す
            MessageBox.Show(e.Error);
            BtnSubmit.IsEnabled = true;
        }
        private void success(object sender, PostScoreSuccessEventArgs e)
        {
            // Parent must be the PageSwitcher that hosts this form; otherwise pageSwitcher is null
            // and Navigate throws.
            PageSwitcher pageSwitcher = this.Parent as PageSwitcher;
            Title title = new Title();
            pageSwitcher.Navigate(title);
        }
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            PageSwitcher pageSwitcher = this.Parent as PageSwitcher;
            Title title = new Title();
            pageSwitcher.Navigate(title);
        }

    }
}
