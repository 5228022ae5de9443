/*
 * Code-behind for a power-setting user control; construction does nothing beyond creating the base
 * control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;


using Boomerang.Game;

namespace  Boomerang.Screen.Facebook
{
    public partial class PowerSetting : UserControl
    {

        public PowerSetting()
        {
        }
    }
}
