// Stand-in for Silverlight's System.Windows: the element tree, Loaded, the application and its
// entry point, with only what the game uses. It draws nothing.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public class DependencyProperty
    {
        internal DependencyProperty(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        internal object DefaultValue { get; }
    }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value)
        {
            values[dp] = value;
        }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            return values.TryGetValue(dp, out value) ? value : dp.DefaultValue;
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;
        public event MouseEventHandler MouseMove;
        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseButtonEventHandler MouseLeftButtonUp;

        internal void RaiseKey(bool down, Key key)
        {
            (down ? KeyDown : KeyUp)?.Invoke(this, new KeyEventArgs { Key = key });
        }
    }

    public class FrameworkElement : UIElement
    {
        // The names of the .xaml this element was loaded from.
        internal Dictionary<string, object> names;

        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public string Name { get; set; }
        public DependencyObject Parent { get; private set; }

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            object found = null;
            names?.TryGetValue(name, out found);
            return found;
        }

        internal virtual IEnumerable<FrameworkElement> VisualChildren
        {
            get { return Enumerable.Empty<FrameworkElement>(); }
        }

        // Loaded is raised when the element joins the tree under RootVisual.
        internal void SetParent(DependencyObject parent)
        {
            Parent = parent;
            for (DependencyObject e = parent; e != null; e = (e as FrameworkElement)?.Parent)
            {
                if (e == Application.Current?.RootVisual)
                {
                    RaiseLoaded();
                    return;
                }
            }
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
            foreach (FrameworkElement child in VisualChildren.ToList())
            {
                child.RaiseLoaded();
            }
        }
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class Application
    {
        // Where the application was loaded from; the host sets it.
        internal static Uri Site;

        UIElement rootVisual;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                rootVisual = value;
                (value as FrameworkElement)?.RaiseLoaded();
            }
        }

        public event StartupEventHandler Startup;

        internal void RaiseStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }
    }
}

namespace System.Windows.Ink
{
    // Present so that the game's using directives resolve; the game uses nothing in it.
    public class Stroke
    {
    }
}

namespace System.Windows.Documents
{
    // Present so that the game's using directives resolve; the game uses nothing in it.
    public class Run
    {
    }
}

namespace System.Windows.Resources
{
    // Present so that the game's using directives resolve; the game uses nothing in it.
    public class StreamResourceInfo
    {
    }
}
