/*
 * Builds the about page from its XAML when the page is constructed.
 */
using Microsoft.Phone.Controls;

namespace GameTimerMango
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }
    }
}
