// Stand-in for the Windows Phone 7.1 runtime: the phone's controls, frame, shell and store task.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : Page
    {
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly NavigationService navigation;

        public PhoneApplicationFrame()
        {
            navigation = new NavigationService(this);
        }

        // Stand-in only: the phone starts the app, Launching and then the start page.
        public void Start(Uri startPage)
        {
            PhoneApplicationService.Current.RaiseLaunching();
            navigation.Navigate(startPage);
        }

        // Stand-in only: the Back key returns to the page before, or on the first page closes
        // the app: OnNavigatedFrom, then Closing. False once the app is closed.
        public bool PressBack()
        {
            if (navigation.CanGoBack)
            {
                navigation.GoBack();
                return true;
            }
            ((Page)Content).OnNavigatedFrom(new NavigationEventArgs());
            PhoneApplicationService.Current.RaiseClosing();
            return false;
        }
    }

    public class Pivot : ItemsControl
    {
        public string Title { get; set; }
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }

    public class ToggleSwitch : ContentControl
    {
        public object Header { get; set; }
        public bool? IsChecked { get; set; }
        /// <summary>
        /// Only Click is raised here; the toolkit's switch also raises Checked and Unchecked.
        /// </summary>
        public event EventHandler<RoutedEventArgs> Click;

        internal override void OnTapped()
        {
            IsChecked = IsChecked != true;
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }
}

namespace Microsoft.Phone.Controls.Primitives
{
    public interface ILoopingSelectorDataSource
    {
        object GetNext(object relativeTo);
        object GetPrevious(object relativeTo);
        object SelectedItem { get; set; }
        event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class LoopingSelector : Control
    {
        public ILoopingSelectorDataSource DataSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }
        public bool IsExpanded { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        /// <summary>
        /// Activated and Deactivated are never raised in this stub, unlike on the phone, which
        /// raises them as the app leaves for another and resumes.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void RaiseLaunching()
        {
            if (Launching != null) Launching(this, new LaunchingEventArgs());
        }

        internal void RaiseClosing()
        {
            if (Closing != null) Closing(this, new ClosingEventArgs());
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public enum MarketplaceContentType
    {
        Applications = 1,
        Music = 2
    }

    // No store here: Show prints the page it would open.
    public class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }
        public MarketplaceContentType ContentType { get; set; }

        public void Show()
        {
            Console.WriteLine("[store] would open the detail page of " + ContentType + " " + ContentIdentifier);
        }
    }
}
