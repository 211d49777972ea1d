// The start, a headless stand-in for the phone: it reads the app's manifests, creates App, raises
// Launching, shows the start page as text and delivers the typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Primitives;
using Microsoft.Phone.Shell;

namespace PhoneHost
{
    public static class Program
    {
        public static void Main()
        {
            Run();
        }

        // Runs the app until `back` closes it or the input ends, which closes it too.
        public static void Run()
        {
            string properties = Path.Combine(AppContext.BaseDirectory, "Properties");
            XElement entry = XElement.Load(Path.Combine(properties, "AppManifest.xml"));
            XElement task = XElement.Load(Path.Combine(properties, "WMAppManifest.xml")).Descendants().First(e => e.Name.LocalName == "DefaultTask");
            Dictionary<string, string> shown = new Dictionary<string, string>();
            PhoneApplicationFrame frame;
            lock (Application.UiThread)
            {
                Activator.CreateInstance(Assembly.Load((string)entry.Attribute("EntryPointAssembly")).GetType((string)entry.Attribute("EntryPointType"), true));
                frame = (PhoneApplicationFrame)Application.Current.RootVisual;
                frame.Start(new Uri("/" + (string)task.Attribute("NavigationPage"), UriKind.Relative));
                Print(frame, shown);
            }
            bool open = true;
            string line;
            while (open && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "wait") Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1], CultureInfo.InvariantCulture)));
                lock (Application.UiThread)
                {
                    if (words[0] == "back") open = frame.PressBack();
                    else if (words[0] == "show") shown.Clear();
                    else if (words[0] != "wait") Deliver((FrameworkElement)frame.Content, words);
                    if (open) Print(frame, shown);
                }
            }
            // When the input ends, the host presses Back until the app closes, so the app gets
            // OnNavigatedFrom and then Closing, though a phone would not close the app for this.
            lock (Application.UiThread)
            {
                while (open) open = frame.PressBack();
            }
        }

        static void Deliver(FrameworkElement page, string[] words)
        {
            object element = page.FindName(words[0]);
            int value;
            if (element is LoopingSelector && words.Length > 1 && int.TryParse(words[1], out value))
            {
                ((LoopingSelector)element).DataSource.SelectedItem = value;
            }
            else if (element is UIElement)
            {
                ((UIElement)element).Touch(words.Length > 1 ? words[1] : "tap");
            }
            else
            {
                Console.WriteLine("No element named " + words[0]);
            }
        }

        // Prints the page's named items, and whether the screen may lock, where they changed
        // since they were last printed; a new page prints all of them.
        static void Print(PhoneApplicationFrame frame, Dictionary<string, string> shown)
        {
            FrameworkElement page = (FrameworkElement)frame.Content;
            string last;
            if (!shown.TryGetValue("--", out last) || last != page.GetType().Name)
            {
                shown.Clear();
                Show(shown, "--", page.GetType().Name);
            }
            foreach (FieldInfo field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                Show(shown, field.Name, Describe(page, field.GetValue(page) as UIElement));
            }
            Show(shown, "UserIdleDetectionMode", PhoneApplicationService.Current.UserIdleDetectionMode.ToString());
        }

        static void Show(Dictionary<string, string> shown, string name, string text)
        {
            string last;
            if (text != null && (!shown.TryGetValue(name, out last) || last != text))
            {
                shown[name] = text;
                Console.WriteLine(name + ": " + text);
            }
        }

        static string Describe(FrameworkElement page, UIElement element)
        {
            if (element is TextBlock)
            {
                return ((TextBlock)element).Text + Colour(((TextBlock)element).Foreground) + (element.Opacity == 0 ? " (hidden)" : "");
            }
            if (element is Button)
            {
                Button button = (Button)element;
                return "[" + button.Content + "]" + Colour(button.Background) + (button.IsEnabled ? "" : " disabled");
            }
            if (element is ToggleSwitch)
            {
                return ((ToggleSwitch)element).IsChecked == true ? "on" : "off";
            }
            if (element is LoopingSelector)
            {
                // The rollers' item template shows each number through the page's converter.
                IValueConverter converter = page.Resources.Values.OfType<IValueConverter>().First();
                return (string)converter.Convert(((LoopingSelector)element).DataSource.SelectedItem, typeof(string), null, CultureInfo.CurrentCulture);
            }
            if (element is AdControl || element is Image)
            {
                return element.Visibility.ToString();
            }
            return null;
        }

        static string Colour(Brush brush)
        {
            return brush is SolidColorBrush ? " " + ((SolidColorBrush)brush).Color : "";
        }
    }
}
