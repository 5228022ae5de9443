// Stand-in for Silverlight's transforms, frame event, storyboards and input, with only what the
// game uses. Transforms hold their values; nothing is drawn or animated.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public abstract class Transform
    {
    }

    public class TransformGroup : Transform
    {
        public List<Transform> Children { get; } = new List<Transform>();
    }

    public class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class RotateTransform : Transform
    {
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }

    public class ScaleTransform : Transform
    {
        public double ScaleX { get; set; } = 1;
        public double CenterX { get; set; }
    }

    public static class CompositionTarget
    {
        public static event EventHandler Rendering;

        // The host raises one frame.
        internal static void RaiseRendering()
        {
            Rendering?.Invoke(null, EventArgs.Empty);
        }

        // A new plug-in instance starts with no frame handlers.
        internal static void Clear()
        {
            Rendering = null;
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard : DependencyObject
    {
        /// <summary>
        /// Begin does nothing in this stub, whereas Silverlight starts the storyboard's animations.
        /// </summary>
        public void Begin()
        {
        }
    }
}

namespace System.Windows.Input
{
    public enum Key { None, Enter, Escape, Space, Left, Up, Right, Down }

    public class KeyEventArgs : RoutedEventArgs
    {
        public Key Key { get; internal set; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    [Flags]
    public enum ModifierKeys { None = 0, Alt = 1, Control = 2, Shift = 4 }

    public static class Keyboard
    {
        public static ModifierKeys Modifiers
        {
            // This stub always reports None, unlike Silverlight, which reports the modifier keys
            // held down at the time.
            get { return ModifierKeys.None; }
        }
    }

    public class MouseEventArgs : RoutedEventArgs
    {
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public class MouseButtonEventArgs : MouseEventArgs
    {
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
