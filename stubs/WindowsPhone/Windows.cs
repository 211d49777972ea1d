// Stand-in for the Windows Phone 7.1 runtime: Silverlight's System.Windows core, headless.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Input;
using System.Windows.Resources;

namespace System.Windows
{
    public class Application
    {
        // The phone's one UI thread: the host holds it while it delivers a command, and
        // DispatcherTimer ticks under it.
        public static readonly object UiThread = new object();

        public static Application Current { get; private set; }
        public ResourceDictionary Resources { get; private set; }
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; private set; }

        public Application()
        {
            Current = this;
            ApplicationLifetimeObjects = new List<object>();
            // The phone's dark theme
            Resources = new ResourceDictionary();
            // The theme is fixed to dark here; the phone fills these from the user's theme
            // setting.
            Resources.Add("PhoneLightThemeVisibility", Visibility.Collapsed);
            Resources.Add("PhoneDarkThemeVisibility", Visibility.Visible);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            ComponentLoader.Load(component, ContentPath(resourceLocator));
        }

        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            // A missing file throws here, where Silverlight returns null for a missing resource.
            return new StreamResourceInfo(File.OpenRead(ContentPath(uriResource)), null);
        }

        // A content file of the app's package, named "/Assembly;component/Page.xaml",
        // "/Page.xaml" or "Sounds/a.wav"
        internal static string ContentPath(Uri uri)
        {
            string path = uri.OriginalString;
            int component = path.IndexOf(";component/");
            path = component >= 0 ? path.Substring(component + 11) : path.TrimStart('/');
            return Path.Combine(AppContext.BaseDirectory, path);
        }
    }

    public class DependencyObject
    {
    }

    public class DependencyProperty
    {
        public static readonly object UnsetValue = new object();
    }

    public class DataTemplate : DependencyObject
    {
    }

    // A missing key reads as null, as on the phone.
    public class ResourceDictionary : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get
            {
                object value;
                TryGetValue(key, out value);
                return value;
            }
            set { base[key] = value; }
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public double Opacity { get; set; }
        public Visibility Visibility { get; set; }
        public event EventHandler<GestureEventArgs> Tap;
        public event EventHandler<GestureEventArgs> DoubleTap;
        public event EventHandler<GestureEventArgs> Hold;
        public event EventHandler<ManipulationStartedEventArgs> ManipulationStarted;
        public event EventHandler<ManipulationCompletedEventArgs> ManipulationCompleted;

        public UIElement()
        {
            Opacity = 1;
        }

        // Stand-in only, the host's touch: "double", "hold", or else a tap with its press and
        // release. A disabled control or a collapsed element gets none.
        public void Touch(string gesture)
        {
            Controls.Control control = this as Controls.Control;
            if ((control != null && !control.IsEnabled) || Visibility == Visibility.Collapsed)
            {
                return;
            }
            if (gesture == "double" || gesture == "hold")
            {
                EventHandler<GestureEventArgs> gestureHandler = gesture == "double" ? DoubleTap : Hold;
                if (gestureHandler != null) gestureHandler(this, new GestureEventArgs());
                return;
            }
            if (ManipulationStarted != null) ManipulationStarted(this, new ManipulationStartedEventArgs());
            OnTapped();
            if (ManipulationCompleted != null) ManipulationCompleted(this, new ManipulationCompletedEventArgs());
        }

        internal virtual void OnTapped()
        {
            if (Tap != null) Tap(this, new GestureEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        // The name scope and the elements of a XAML root
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal readonly List<FrameworkElement> elements = new List<FrameworkElement>();

        public string Name { get; set; }
        public object DataContext { get; set; }
        public ResourceDictionary Resources { get; private set; }
        public event RoutedEventHandler Loaded;

        public FrameworkElement()
        {
            Resources = new ResourceDictionary();
        }

        /// <summary>
        /// Only names registered on this element as a XAML root are found; Silverlight searches the
        /// name scope the element belongs to.
        /// </summary>
        public object FindName(string name)
        {
            object found;
            names.TryGetValue(name, out found);
            return found;
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs());
            foreach (FrameworkElement element in elements)
            {
                element.RaiseLoaded();
            }
        }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2
    }

    public static class MessageBox
    {
        // Prints the box; the next input line answers it: "ok" is OK, anything else or the end
        // of input is Cancel.
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[" + caption + "] " + messageBoxText + " (ok/cancel)");
            string answer = Console.ReadLine();
            return answer != null && answer.Trim() == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }

    public class ManipulationStartedEventArgs : RoutedEventArgs
    {
    }

    public class ManipulationCompletedEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream, string contentType)
        {
            // The content type is dropped, unlike Silverlight's, which keeps it.
            Stream = stream;
        }

        public Stream Stream { get; private set; }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        // The name in Colors, as the host shows it
        public override string ToString()
        {
            foreach (Reflection.PropertyInfo named in typeof(Colors).GetProperties())
            {
                if (named.GetValue(null).Equals(this)) return named.Name;
            }
            // Silverlight's Color always prints this hex form; here it only shows for colours
            // missing from Colors.
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    /// <summary>
    /// Holds only four of Silverlight's named colours.
    /// </summary>
    public static class Colors
    {
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
    }

    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    // Nothing renders here, so Rendering is never raised.
    public static class CompositionTarget
    {
        public static event EventHandler Rendering;
    }
}

namespace System.Windows.Threading
{
    // Ticks on a thread of its own, one tick at a time, under Application.UiThread.
    public class DispatcherTimer
    {
        readonly Application owner = Application.Current;
        object run;

        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get { return run != null; } }
        public event EventHandler Tick;

        public void Start()
        {
            object started = new object();
            run = started;
            Thread ticker = new Thread(delegate()
            {
                while (true)
                {
                    Thread.Sleep(Interval);
                    lock (Application.UiThread)
                    {
                        // Only the run of the latest Start ticks, and none once its app is gone.
                        if (started != run || owner != Application.Current) return;
                        if (Tick != null) Tick(this, EventArgs.Empty);
                    }
                }
            });
            ticker.IsBackground = true;
            ticker.Start();
        }

        public void Stop()
        {
            run = null;
        }
    }
}
