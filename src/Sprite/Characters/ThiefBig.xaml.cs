/*
 * Draws the large thief variant. It attaches to a thief model the same way the regular thief
 * sprite does, but shows its markup content without choosing an image by kind. Each Moved event
 * from the model re-runs SetProperty, which centers the control on the model position and flips it
 * to face the direction of travel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Boomerang;
using Boomerang.Model.Characters;

namespace Boomerang.Sprite.Characters
{
    public partial class ThiefBig : UserControl
    {
        private Model.Characters.Thief _model;

        // Transoform
        private System.Windows.Media.TransformGroup tg = new System.Windows.Media.TransformGroup();
        private System.Windows.Media.TranslateTransform tt = new System.Windows.Media.TranslateTransform();
        private System.Windows.Media.RotateTransform rt = new System.Windows.Media.RotateTransform();
        private System.Windows.Media.ScaleTransform st = new System.Windows.Media.ScaleTransform();

        private double drawPosY = -1;
        private double drawPosX = -1;

        public ThiefBig(Model.Characters.Thief model)
        {
            InitializeComponent();

            _model = model;

            _model.Moved += new EventHandler(modelMoved);
            _model.usercontrol = this;
            SetValue(Canvas.LeftProperty, 0.0);
            SetValue(Canvas.TopProperty, 0.0);

            // Minus half the control's width and height. These offsets move the control's middle
            // onto the model position.
            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;
            tg.Children.Add(tt);
            tg.Children.Add(rt);
            tg.Children.Add(st);
            st.CenterX = 0.5 * this.Width;
            this.RenderTransform = tg;
            SetProperty();
        }

        private void modelMoved(object obj, EventArgs e)
        {
            SetProperty();
        }

        private void SetProperty()
        {
            // The facing only changes when the X speed is nonzero. A stopped thief keeps its last
            // orientation.
            if (_model.velocity.X < 0)
            {
                st.ScaleX = 1;
            }
            else if (_model.velocity.X > 0)
            {
                st.ScaleX = -1;
            }
            tt.X = _model.position.X + drawPosX;
            tt.Y = _model.position.Y + drawPosY;
            // The scale center follows the model's X, which is where the translated image's middle
            // sits. The mirror therefore pivots about the sprite's own center.
            st.CenterX = _model.position.X;
        }
    }
}
