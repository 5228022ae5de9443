// Stand-in for Silverlight's XAML parser behind Application.LoadComponent: it builds the element
// tree of a .xaml embedded in the component's assembly, registers each x:Name (those in
// UserControl.Resources too) for FindName, sets the attributes that have a property here and
// hooks event attributes to the x:Class's method of that name. Attributes that only change how
// things are drawn have no property here and are passed over.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    static class XamlLoader
    {
        const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string Component = ";component/";

        // Where the elements of the presentation namespaces live, in the order they are tried.
        static readonly string[] PresentationNamespaces = { "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media.Animation" };

        public static void Load(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            string resource = path.Substring(path.IndexOf(Component) + Component.Length);
            XElement root;
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(resource))
            {
                if (stream == null)
                {
                    throw new ArgumentException("no embedded .xaml " + path);
                }
                root = XElement.Load(stream);
            }
            var names = new Dictionary<string, object>();
            Apply(component, root, component, names);
            if (component is FrameworkElement element)
            {
                element.names = names;
            }
        }

        static void Apply(object target, XElement element, object component, Dictionary<string, object> names)
        {
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                SetAttribute(target, attribute, component, names);
            }
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName.EndsWith(".Resources"))
                {
                    foreach (XElement resource in child.Elements())
                    {
                        // Resources are built only so that their x:Name can be found. They are
                        // kept in no Resources dictionary, unlike Silverlight, which adds each one
                        // under its x:Key.
                        Create(resource, component, names);
                    }
                }
                else if (child.Name.LocalName.Contains('.'))
                {
                    // Property elements other than .Resources, such as Grid.RowDefinitions, are
                    // skipped along with their content, where the Silverlight parser sets the
                    // property they name.
                    continue;
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Create(child, component, names));
                }
                else if (target is ContentControl control)
                {
                    control.Content = Create(child, component, names);
                }
            }
        }

        static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            object created = Activator.CreateInstance(FindType(element.Name, component));
            Apply(created, element, component, names);
            return created;
        }

        static void SetAttribute(object target, XAttribute attribute, object component, Dictionary<string, object> names)
        {
            string name = attribute.Name.LocalName;
            if (attribute.Name.NamespaceName == XamlNamespace)
            {
                if (name == "Name")
                {
                    names[attribute.Value] = target;
                    if (target is FrameworkElement element)
                    {
                        element.Name = attribute.Value;
                    }
                }
                return;
            }
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                // An attached property, as Canvas.Left.
                FieldInfo field = FindType(XName.Get(name.Substring(0, dot), attribute.Parent.Name.NamespaceName), component)
                    .GetField(name.Substring(dot + 1) + "Property");
                if (field != null)
                {
                    var property = (DependencyProperty)field.GetValue(null);
                    ((DependencyObject)target).SetValue(property, Convert(attribute.Value, property.DefaultValue.GetType()));
                }
                return;
            }
            EventInfo eventInfo = target.GetType().GetEvent(name);
            if (eventInfo != null)
            {
                MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, handler));
                return;
            }
            PropertyInfo propertyInfo = target.GetType().GetProperty(name);
            if (propertyInfo != null && propertyInfo.CanWrite)
            {
                propertyInfo.SetValue(target, Convert(attribute.Value, propertyInfo.PropertyType));
            }
        }

        /// <summary>
        /// Only enums, doubles and strings are converted; Silverlight's parser also turns attribute
        /// text into brushes, thicknesses, colours and other types through type converters.
        /// </summary>
        static object Convert(string value, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            if (type == typeof(double))
            {
                return double.Parse(value, CultureInfo.InvariantCulture);
            }
            return value;
        }

        static Type FindType(XName element, object component)
        {
            string ns = element.NamespaceName;
            IEnumerable<string> namespaces = ns.StartsWith("clr-namespace:")
                ? new[] { ns.Substring("clr-namespace:".Length).Split(';')[0] }
                : PresentationNamespaces;
            foreach (string name in namespaces.Select(n => n + "." + element.LocalName))
            {
                Type type = component.GetType().Assembly.GetType(name) ?? typeof(XamlLoader).Assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new ArgumentException("no element type for " + element);
        }
    }
}
