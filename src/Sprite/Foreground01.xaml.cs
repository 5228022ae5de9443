using System.Windows.Controls;
using System.Windows.Media;

namespace Boomerang.Sprite
{
    public partial class Foreground01 : UserControl
    {
        TranslateTransform tt = new TranslateTransform();

        /// <summary>
        /// Puts the control at (0,0) and centres it on its model through RenderTransform.
        /// </summary>
        public Foreground01(Model.Foreground01 model)
        {
            InitializeComponent();
            model.usercontrol = this;

            this.SetValue(Canvas.LeftProperty, 0.0);
            this.SetValue(Canvas.TopProperty, 0.0);

            tt.X = model.position.X - 0.5 * this.Width;
            tt.Y = model.position.Y - 0.5 * this.Height;
            this.RenderTransform = tt;
        }
    }
}
