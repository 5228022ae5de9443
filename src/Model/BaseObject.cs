/*
 * Game object with a velocity, a link to the UserControl that draws it, and a Moved callback that
 * sprite classes subscribe to so they redraw after each update.
 */
using System;
using System.Windows;

using GameHelper.Collisions;

namespace Boomerang.Model
{
    public abstract class BaseObject : GameHelper.Model.Object
    {
        /// <summary>
        /// The moved.
        /// </summary>
        public EventHandler Moved;

        public Point velocity;

        public double speed;
        public double radian;

        /// <summary>
        /// The usercontrol
        /// </summary>
        public System.Windows.Controls.UserControl usercontrol;

        /// <summary>
        /// Does nothing when nobody has subscribed.
        /// </summary>
        protected void OnMoved(object sender)
        {
            if (Moved != null)
            {
                Moved(sender, new EventArgs());
            }
        }
    }
}
