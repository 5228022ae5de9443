/*
 * Host whose Content is the current page; pages switch by calling Navigate, which replaces that
 * content.
 */
using System.Windows.Controls;

namespace Boomerang
{
    public partial class PageSwitcher : UserControl
    {
        public PageSwitcher()
        {
            InitializeComponent();

            // Falls back to InitializePage when the XAML sets no content.
            if (Content == null)
            {
                Content = new Boomerang.Screen.InitializePage();
            }
        }

        public void Navigate(UserControl next)
        {
            Content = next;
        }
    }
}
