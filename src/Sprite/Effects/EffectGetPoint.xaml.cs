/*
 * Draws a point-rating effect centred on its model's position. The constructor links the model and
 * the control, pins the control at the canvas origin and shows the sub-canvas that matches the
 * model's Type. Placement is done through a TranslateTransform: SetProperty sets it once at
 * construction and again on each Moved event from the model.
 */
namespace Boomerang.Sprite.Effects
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    public partial class EffectGetPoint : UserControl
    {
        Model.Effect.EffectGetPoint _model;

        double drawPosY = -1;
        double drawPosX = -1;
        TransformGroup tg = new TransformGroup();
        TranslateTransform tt = new TranslateTransform();
        RotateTransform rt = new RotateTransform();
        ScaleTransform st = new ScaleTransform();


        public EffectGetPoint(Model.Effect.EffectGetPoint model)
        {
            InitializeComponent();

            _model = model;
            _model.Moved += modelMoved;
            _model.usercontrol = this;

            // Pinned at the canvas origin so that the translate transform alone sets the position.
            this.SetValue(Canvas.LeftProperty, (double)0);
            this.SetValue(Canvas.TopProperty, (double)0);

            // Negative half-sizes centre the control on the model position; for example, Width 100
            // puts the left edge 50 units left of position.X.
            drawPosY = -0.5 * Height;
            drawPosX = -0.5 * Width;

            this.tg.Children.Add(this.tt);
            this.tg.Children.Add(this.rt);
            this.tg.Children.Add(this.st);
            // In this file only tt is ever changed, so rt and st stay at their defaults.
            this.RenderTransform = this.tg;

            this.SetProperty();

            // A type outside these four cases leaves every sub-canvas at its XAML visibility.
            switch (_model.Type)
            {
                case Model.Effect.EffectGetPointType.優:
                    this.CanvasYu.Visibility = System.Windows.Visibility.Visible;
                    break;

                case Model.Effect.EffectGetPointType.良:
                    this.CanvasRyo.Visibility = System.Windows.Visibility.Visible;
                    break;

                case Model.Effect.EffectGetPointType.可:
                    this.CanvasKa.Visibility = System.Windows.Visibility.Visible;
                    break;

                case Model.Effect.EffectGetPointType.不可:
                    this.CanvasFuka.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }
        void modelMoved(object obj, EventArgs e)
        {
            SetProperty();
        }

        void SetProperty()
        {

            this.tt.X = this._model.position.X + drawPosX;
            this.tt.Y = this._model.position.Y + drawPosY;
        }


    }
}
