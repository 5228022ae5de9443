// Stand-in for the browser plug-in that runs a Silverlight application: it creates the
// application and raises Startup, runs web replies and other callbacks on its one thread, and
// turns typed commands into frames, keys, clicks and text, and prints what is on screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SilverlightHost
{
    public class Host
    {
        readonly Pump pump = new Pump();

        public Host(Uri site)
        {
            SynchronizationContext.SetSynchronizationContext(pump);
            CompositionTarget.Clear();
            Application.Site = site;
            new Boomerang.App().RaiseStartup();
        }

        FrameworkElement Root
        {
            get { return (FrameworkElement)Application.Current.RootVisual; }
        }

        public void Run(string line)
        {
            string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "frames":
                    for (int i = int.Parse(words[1]); i > 0; i--)
                    {
                        // Rendering is raised only through this command, whereas the Silverlight
                        // plug-in raises it once for every frame it draws.
                        CompositionTarget.RaiseRendering();
                    }
                    break;
                case "key":
                    // Keys go straight to the root's KeyDown or KeyUp, whereas Silverlight raises
                    // them on the focused element and lets them bubble up to the root.
                    Root.RaiseKey(words[1] == "down", Enum.Parse<Key>(words[2], true));
                    break;
                case "click":
                    Visible<Button>(words[1])?.RaiseClick();
                    break;
                case "text":
                    TextBox box = Visible<TextBox>(words[1]);
                    if (box != null)
                    {
                        box.Text = words.Length > 2 ? words[2] : "";
                    }
                    break;
                case "wait":
                    pump.Run(int.Parse(words[1]));
                    break;
                case "show":
                    Show(Root, 0);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
            pump.Run(0);
        }

        T Visible<T>(string name) where T : FrameworkElement
        {
            T found = Find<T>(Root, name);
            if (found == null)
            {
                Console.WriteLine("no visible " + typeof(T).Name + " " + name);
            }
            return found;
        }

        static T Find<T>(FrameworkElement element, string name) where T : FrameworkElement
        {
            if (element.Visibility != Visibility.Visible)
            {
                return null;
            }
            if (element is T found && element.Name == name)
            {
                return found;
            }
            return element.VisualChildren.Select(child => Find<T>(child, name)).FirstOrDefault(e => e != null);
        }

        static void Show(FrameworkElement element, int depth)
        {
            if (element.Visibility != Visibility.Visible)
            {
                return;
            }
            string text = (element as TextBlock)?.Text ?? (element as TextBox)?.Text ?? (element as ContentControl)?.Content as string;
            double x = (double)element.GetValue(Canvas.LeftProperty);
            double y = (double)element.GetValue(Canvas.TopProperty);
            var transforms = (element.RenderTransform as TransformGroup)?.Children ?? new List<Transform> { element.RenderTransform };
            foreach (TranslateTransform translate in transforms.OfType<TranslateTransform>())
            {
                x += translate.X;
                y += translate.Y;
            }
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3} at ({4}, {5})",
                new string(' ', 2 * depth), element.GetType().Name,
                string.IsNullOrEmpty(element.Name) ? "" : " " + element.Name,
                text == null ? "" : " \"" + text + "\"", x, y));
            foreach (FrameworkElement child in element.VisualChildren)
            {
                Show(child, depth + 1);
            }
        }

        // The plug-in's one thread: what is posted to it runs when the host pumps.
        class Pump : SynchronizationContext
        {
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Add(() => d(state));
            }

            public void Run(int milliseconds)
            {
                DateTime until = DateTime.UtcNow.AddMilliseconds(milliseconds);
                Action work;
                while (queue.TryTake(out work, Math.Max(0, (int)(until - DateTime.UtcNow).TotalMilliseconds)))
                {
                    work();
                }
            }
        }
    }
}
