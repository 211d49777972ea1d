// Stand-in for the Windows Phone 7.1 runtime: the XAML reader behind Application.LoadComponent.
// It builds the elements onto the component; markup extensions, template contents and
// attributes with no member here are skipped, as nothing renders.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class ComponentLoader
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        static readonly string[] PresentationNamespaces = { "System.Windows", "System.Windows.Controls" };

        public static void Load(object component, string path)
        {
            Fill(component, XElement.Load(path), component);
        }

        static void Fill(object target, XElement element, object root)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                // Markup extensions such as bindings and resource references are dropped here,
                // while the phone's XAML reader evaluates them.
                if (attribute.IsNamespaceDeclaration || attribute.Value.StartsWith("{"))
                {
                    continue;
                }
                if (name == "Name" && (attribute.Name.Namespace == Xaml || attribute.Name.Namespace == XNamespace.None))
                {
                    FrameworkElement scope = root as FrameworkElement;
                    if (scope != null) scope.names[attribute.Value] = target;
                    if (target is FrameworkElement) ((FrameworkElement)target).Name = attribute.Value;
                    continue;
                }
                if (attribute.Name.Namespace != XNamespace.None)
                {
                    continue;
                }
                EventInfo handled = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                if (handled != null)
                {
                    MethodInfo handler = root.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (handler == null)
                    {
                        throw new InvalidOperationException(root.GetType().Name + " has no handler " + attribute.Value + " for " + name);
                    }
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, handler));
                }
                else if (property != null && property.CanWrite)
                {
                    // An attribute that names no writable member is ignored, where the phone's
                    // XAML reader fails with a parse error.
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }
            foreach (XElement child in element.Elements())
            {
                // A property element names its property after the dot; other children are
                // the content.
                int dot = child.Name.LocalName.IndexOf('.');
                PropertyInfo property = dot >= 0 ? type.GetProperty(child.Name.LocalName.Substring(dot + 1))
                    : type.GetProperty("Children") ?? type.GetProperty("Items") ?? type.GetProperty("Content");
                // Children of an element without a property-element name and without Children,
                // Items or Content, such as a template's contents, are dropped; the phone keeps a
                // template's contents to build later.
                if (property == null)
                {
                    continue;
                }
                foreach (XElement value in dot >= 0 ? child.Elements() : new[] { child })
                {
                    Assign(target, property, Create(value, root), (string)value.Attribute(Xaml + "Key"));
                }
            }
        }

        static void Assign(object target, PropertyInfo property, object value, string key)
        {
            object current = property.GetValue(target);
            if (current is IDictionary)
            {
                ((IDictionary)current).Add(key, value);
            }
            else if (current is IList)
            {
                ((IList)current).Add(value);
            }
            else
            {
                property.SetValue(target, value);
            }
        }

        static object Create(XElement element, object root)
        {
            string ns = element.Name.NamespaceName;
            string[] namespaces = ns == Presentation ? PresentationNamespaces : new[] { ns.Substring(ns.IndexOf(':') + 1).Split(';')[0] };
            foreach (string candidate in namespaces)
            {
                foreach (Assembly assembly in new[] { typeof(Application).Assembly, root.GetType().Assembly })
                {
                    Type type = assembly.GetType(candidate + "." + element.Name.LocalName);
                    if (type == null) continue;
                    object created = Activator.CreateInstance(type);
                    Fill(created, element, root);
                    if (root is FrameworkElement && created is FrameworkElement)
                    {
                        ((FrameworkElement)root).elements.Add((FrameworkElement)created);
                    }
                    return created;
                }
            }
            throw new InvalidOperationException("No element type " + element.Name);
        }

        static object Convert(string text, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) return Enum.Parse(type, text);
            // Only the names in this stub's Colors become brushes; a hex value such as #FFFF0000
            // finds no property and fails, though the phone accepts it.
            if (type == typeof(Brush)) return new SolidColorBrush((Color)typeof(Colors).GetProperty(text).GetValue(null));
            if (type == typeof(object)) return text;
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
