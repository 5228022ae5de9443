/*
 * Draws a foothold model as a user control that follows the model's position and faces along its
 * horizontal motion. The constructor subscribes to the model's Moved event, links the model back
 * to this control and builds a translate, rotate and scale chain. Each move reruns SetProperty to
 * refresh that chain.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Boomerang.Model.Background;

namespace Boomerang.Sprite.BackGround
{
    public partial class FootHold : UserControl
    {
        private Model.Background.FootHold _model;
        // 最後に描画を行った場所。
        private double drawPosY = -1;
        private double drawPosX = -1;
        TransformGroup tg = new TransformGroup();
        TranslateTransform tt = new TranslateTransform();
        RotateTransform rt = new RotateTransform();
        ScaleTransform st = new ScaleTransform();
        public FootHold(Model.Background.FootHold model)
        {
            InitializeComponent();
            _model = model;
            _model.Moved += new System.EventHandler(modelMoved);
            _model.usercontrol = this;

            this.SetValue(Canvas.LeftProperty, 0.0);
            this.SetValue(Canvas.TopProperty, 0.0);

            // These half-size negative offsets put the control's centre, rather than its top-left
            // corner, on the model position.
            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;

            // 変形の設定

            tg.Children.Add(tt);
            // Children apply in order, so the scale acts after the translation and its centre must
            // be given in canvas coordinates.
            tg.Children.Add(rt);
            tg.Children.Add(st);

            // SetProperty replaces this centre with the model position before the constructor
            // returns.
            st.CenterX = 0.5 * this.Width;

            this.RenderTransform = tg;
            SetProperty();
        }
        private void modelMoved(object obj, System.EventArgs e)
        {
            SetProperty();
        }
        private void SetProperty()
        {

            // 振り向き時はy軸だけ逆転
            if (_model.velocity.X < 0)
            {
                // Zero horizontal velocity leaves ScaleX unchanged, so a stopped foothold keeps
                // its last facing. Negative velocity draws the image unmirrored and positive
                // velocity mirrors it.
                st.ScaleX = 1;
            }
            else if (_model.velocity.X > 0)
            {
                st.ScaleX = -1;
            }

            // After translation the control's centre sits at position.X + drawPosX + Width/2 =
            // position.X, so mirroring around position.X flips the image in place. A width of 100
            // at x 300 spans 250 to 350 both before and after the flip.
            st.CenterX = _model.position.X;
            tt.X = _model.position.X + drawPosX;
            tt.Y = _model.position.Y + drawPosY;
        }
    }
}
