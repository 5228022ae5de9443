/*
 * Draws the Heroine model. It subscribes to the model's Moved callback, and on each call copies
 * position and facing into a translate and a scale transform. Canvas.Left and Canvas.Top stay 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using GameHelper.Collisions;


namespace Boomerang.Sprite.Characters
{
    public partial class Heroine : UserControl
    {
        private Model.Characters.Heroine _model;

        public Heroine(Model.Characters.Heroine model)
        {
            InitializeComponent();

            _model = model;
            _model.Moved += new EventHandler(modelMoved);
            _model.usercontrol = this;

            this.SetValue(Canvas.LeftProperty, 0.0);
            this.SetValue(Canvas.TopProperty, 0.0);

            CanvasNormal.Visibility = Visibility.Visible;

            drawPosY = -0.5 * this.Height;
            drawPosX = -0.5 * this.Width;

            // Translation is applied first in this group, so the scale center set in SetProperty
            // is in screen coordinates.
            this.tg.Children.Add(tt);
            this.tg.Children.Add(rt);
            this.tg.Children.Add(st);

            this.st.CenterX = 0.5 * this.Width;

            this.RenderTransform = tg;

            this.SetProperty();
        }

        private void modelMoved(object obj, EventArgs e)
        {
            this.SetProperty();
        }

        private double drawPosY = -1.0;
        private double drawPosX = -1.0;

        private TransformGroup tg = new TransformGroup();
        private TranslateTransform tt = new TranslateTransform();
        private RotateTransform rt = new RotateTransform();
        private ScaleTransform st = new ScaleTransform();

        /// <summary>
        /// Sets the property.
        /// </summary>
        private void SetProperty()
        {
            // An x velocity of zero keeps the last facing; moving right mirrors the sprite.
            if (_model.velocity.X < 0)
            {
                this.st.ScaleX = 1.0;
            }
            else if (_model.velocity.X > 0)
            {
                this.st.ScaleX = -1.0;
            }

            // Centers the control on the position: with a Width of 48, x = 100 gives a left edge
            // of 76.
            tt.X = _model.position.X + drawPosX;
            tt.Y = _model.position.Y + drawPosY;

            // After translation, the control's middle sits at position.X, so flipping around that
            // point mirrors the sprite in place.
            st.CenterX = _model.position.X;
        }
    }
}
