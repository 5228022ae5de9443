/*
 * Title page that shows the saved high score. Its Start button creates a GameScreen, initializes
 * it with the hosting PageSwitcher and navigates to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Boomerang.Model;
using Boomerang.Sprite.Characters;
using Boomerang.Sprite.Effects;
using Boomerang.Sprite.BackGround;
using GameHelper;
using Boomerang.Helper.Data;

namespace Boomerang
{
    public partial class Title : UserControl
    {
       public Title()
        {
            InitializeComponent();
            TextBlockHighScore.Text = Score.ToStringFormat(HighScore._highestScore);
            // Both ranking buttons start collapsed, so their handlers run only if something makes
            // them visible.
            ButtonRankingFriend.Visibility = Visibility.Collapsed;
            ButtonRankingWorld.Visibility = Visibility.Collapsed;
        }

       private void StartButton_Click(object sender, RoutedEventArgs e)
       {
           BeToGame();
       }
        private void BeToGame()
        {
           //画面遷移のために、現在いるページを読み込む。
            PageSwitcher p = this.Parent as PageSwitcher;
            // p is read before Navigate replaces this page. It must be the PageSwitcher that hosts
            // this page, or the call on null throws.
            GameScreen game = new GameScreen();
            //GameScreenを初期化
            game.Initialize(p);
            //pageswitcherのページ遷移させる。
            p.Navigate(game);
        }

        private void ButtonRankingFriend_Click(object sender, RoutedEventArgs e)
        {
            //画面遷移のために、現在いるページを読み込む。
            PageSwitcher p = this.Parent as PageSwitcher;
            RankingPage fff = new RankingPage();
            p.Navigate(fff);
        }

        private void ButtonRankingWorld_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
