// Stand-in for the Windows Phone 7.1 runtime: Silverlight's controls and navigation, headless.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public Control()
        {
            IsEnabled = true;
        }

        public bool IsEnabled { get; set; }
        public Brush Foreground { get; set; }
        public Brush Background { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ButtonBase
    {
    }

    public class ItemsControl : Control
    {
        public ItemsControl()
        {
            Items = new List<object>();
        }

        public IList Items { get; private set; }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new List<UIElement>();
        }

        public IList<UIElement> Children { get; private set; }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public Brush Foreground { get; set; }
    }

    public class Image : FrameworkElement
    {
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Page : UserControl
    {
        public Navigation.NavigationService NavigationService { get; internal set; }

        protected internal virtual void OnNavigatedTo(Navigation.NavigationEventArgs e)
        {
        }

        protected internal virtual void OnNavigatedFrom(Navigation.NavigationEventArgs e)
        {
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Both item lists are dropped, so handlers get no RemovedItems or AddedItems, which
        /// Silverlight's arguments carry.
        /// </summary>
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        internal override void OnTapped()
        {
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Navigation
{
    /// <summary>
    /// Carries no Uri or NavigationMode, unlike the phone's navigation arguments.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
    }

    // The frame's journal: Navigate creates the page that the XAML's x:Class names.
    public class NavigationService
    {
        readonly PhoneApplicationFrame frame;
        readonly Stack<Page> backStack = new Stack<Page>();

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack { get { return backStack.Count > 0; } }

        /// <summary>
        /// The page is created and shown before this returns, whereas the phone navigates
        /// asynchronously.
        /// </summary>
        public bool Navigate(Uri source)
        {
            XAttribute type = XElement.Load(Application.ContentPath(source)).Attribute(ComponentLoader.Xaml + "Class");
            Page page = (Page)Activator.CreateInstance(Application.Current.GetType().Assembly.GetType(type.Value, true));
            if (frame.Content != null) backStack.Push((Page)frame.Content);
            Show(page);
            return true;
        }

        public void GoBack()
        {
            Show(backStack.Pop());
        }

        void Show(Page page)
        {
            if (frame.Content != null) ((Page)frame.Content).OnNavigatedFrom(new NavigationEventArgs());
            page.NavigationService = this;
            frame.Content = page;
            page.OnNavigatedTo(new NavigationEventArgs());
            page.RaiseLoaded();
        }
    }
}
