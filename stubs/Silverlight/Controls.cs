// Stand-in for Silverlight's controls, panels and shapes, with only what the game and its
// .xaml use. They draw nothing; MediaElement plays nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        object content;

        public object Content
        {
            get { return content; }
            set
            {
                (content as FrameworkElement)?.SetParent(null);
                content = value;
                (value as FrameworkElement)?.SetParent(this);
            }
        }

        internal override IEnumerable<FrameworkElement> VisualChildren
        {
            get { return new[] { content }.OfType<FrameworkElement>(); }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class UIElementCollection : Collection<UIElement>
    {
        readonly Panel owner;

        internal UIElementCollection(Panel owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            ((FrameworkElement)item).SetParent(owner);
        }

        protected override void RemoveItem(int index)
        {
            ((FrameworkElement)this[index]).SetParent(null);
            base.RemoveItem(index);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; }

        internal override IEnumerable<FrameworkElement> VisualChildren
        {
            get { return Children.Cast<FrameworkElement>(); }
        }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty(0.0);
        public static readonly DependencyProperty TopProperty = new DependencyProperty(0.0);
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (IsEnabled)
            {
                Click?.Invoke(this, new RoutedEventArgs());
            }
        }
    }

    public class Label : ContentControl
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class Image : FrameworkElement
    {
    }

    public class Slider : Control
    {
    }

    public class DataGrid : Control
    {
    }

    public class MediaElement : FrameworkElement
    {
        public double Volume { get; set; }

        public event RoutedEventHandler MediaEnded;
        public event EventHandler<ExceptionRoutedEventArgs> MediaFailed;

        public void SetSource(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
        }

        /// <summary>
        /// Play raises MediaEnded at once and SetSource never reads the stream, since nothing is
        /// played here; Silverlight raises MediaEnded only when playback reaches the end of the
        /// media.
        /// </summary>
        public void Play()
        {
            MediaEnded?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Shapes
{
    public class Ellipse : FrameworkElement
    {
    }

    public class Rectangle : FrameworkElement
    {
    }
}
