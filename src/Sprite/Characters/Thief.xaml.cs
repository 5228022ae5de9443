/*
 * Draws a thief model on a canvas. The constructor ties this control to the model and listens for
 * the model's Moved event. It shows ImageA for the Black kind and ImageB for every other kind. On
 * construction and after each move, SetProperty rebuilds the transforms: it translates the control
 * so its middle sits on the model position, and mirrors it horizontally according to the direction
 * of travel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Boomerang.Model.Characters;
using Boomerang.Sprite;
using Boomerang;
using System.Windows.Resources;
using System;

namespace Boomerang.Sprite.Characters
{
    public partial class Thief : UserControl
    {
        private Model.Characters.Thief _model;

        // Transoform
        private System.Windows.Media.TransformGroup tg = new System.Windows.Media.TransformGroup();
        private System.Windows.Media.TranslateTransform tt = new System.Windows.Media.TranslateTransform();
        private System.Windows.Media.RotateTransform rt = new System.Windows.Media.RotateTransform();
        private System.Windows.Media.ScaleTransform st = new System.Windows.Media.ScaleTransform();

        /// <summary>
        /// These hold minus half of the control's size once the constructor runs. For a 64-wide
        /// control, drawPosX is -32, which centers the image on the model's X.
        /// </summary>
        private double drawPosY = -1;
        private double drawPosX = -1;

        public Thief(Model.Characters.Thief model)
        {
            InitializeComponent();

            _model = model;

            _model.Moved += new EventHandler(modelMoved);
            _model.usercontrol = this;
            // Canvas Left and Top are pinned to zero, so placement comes only from the translate
            // transform.
            SetValue(Canvas.LeftProperty, 0.0);
            SetValue(Canvas.TopProperty, 0.0);
            if (_model._kind == Model.Characters.Thief.Kind.Black)
            {
                this.ImageA.Visibility = Visibility.Visible;
            }
            else
            {
                this.ImageB.Visibility = Visibility.Visible;
            }

            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;
            // The group applies its children in the order added: translate first, then rotate,
            // then scale.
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
            // Moving left keeps the normal orientation and moving right mirrors it. A zero X speed
            // leaves the previous facing unchanged.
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
            // The image center lands on the model's X after translation. Scaling around that point
            // therefore flips the image in place instead of shifting it sideways.
            st.CenterX = _model.position.X;
        }
    }
}
