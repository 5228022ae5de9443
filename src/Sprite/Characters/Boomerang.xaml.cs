/*
 * Draws a boomerang model as a user control centred on the model's position that spins as it
 * moves. It subscribes to the model's Moved event and recomputes a translate-then-rotate transform
 * on each move, taking the angle from the model's step counter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Boomerang.Model.Characters;

namespace Boomerang.Sprite.Characters
{
    public partial class Boomerang : UserControl
    {
        private Model.Characters.Boomerang _model;
        // 最後に描画を行った場所。
        private double drawPosY = -1;
        private double drawPosX = -1;
        TransformGroup tg = new TransformGroup();
        TranslateTransform tt = new TranslateTransform();
        RotateTransform rt = new RotateTransform();
        public Boomerang(Model.Characters.Boomerang model)
        {
            InitializeComponent();
            _model = model;
            _model.Moved += new System.EventHandler(modelMoved);
            _model.usercontrol = this;

            this.SetValue(Canvas.LeftProperty, 0.0);
            this.SetValue(Canvas.TopProperty, 0.0);

            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;

            // SetProperty replaces this centre with the model position before the constructor
            // returns.
            rt.CenterX = 0.5 * this.Width;
            rt.CenterY = 0.5 * this.Height;

            // 変形の設定
            tg.Children.Add(tt);
            tg.Children.Add(rt);

            this.RenderTransform = tg;

            SetProperty();
        }
        private void modelMoved(object obj, System.EventArgs e)
        {
            SetProperty();
        }
        private void SetProperty()
        {
            // At 30 degrees per Update the boomerang makes a full turn every 12 steps. The angle
            // grows without limit, and 390 degrees draws the same as 30.
            rt.Angle = _model.substatus * 30;

            // The rotation follows the translation, so its centre is given in canvas coordinates.
            // The translated control's centre is exactly the model position, so the boomerang
            // spins in place.
            rt.CenterX = _model.position.X;
            rt.CenterY = _model.position.Y;

            tt.X = _model.position.X + drawPosX;
            tt.Y = _model.position.Y + drawPosY;
        }
    }
}
