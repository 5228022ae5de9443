/*
 * Short effect placed once, centered on the model's position, then left to its storyboard; it does
 * not follow later moves of the model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Boomerang.Sprite.Effects
{
    public partial class BulletBorn : UserControl
    {
        private double drawPosY;
        private double drawPosX;

        public BulletBorn(Model.Effect.Effect model)
        {
            InitializeComponent();

            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;

            this.SetValue(Canvas.LeftProperty, model.position.X + drawPosX);
            this.SetValue(Canvas.TopProperty, model.position.Y + drawPosY);

            // Begin is also called on Loaded, which restarts the storyboard from its start.
            Storyboard1.Begin();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard1.Begin();
        }
    }
}
