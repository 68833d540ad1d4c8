using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using MiniFramework.Reflection;
using MiniFramework.Text;

namespace MiniFramework.Windows.Controls
{
    /// <summary>
    /// The about box of the running program: its name, version, description, copyright, web site,
    /// authors and licence. What is left null is not shown.
    /// </summary>
    public class AboutBox : Window
    {
        /// <summary>
        /// Fixed in size, fitted to its content and centred on its owner; the owner must be set
        /// before showing for the centring to take effect.
        /// </summary>
        public AboutBox()
        {
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The properties are set after construction, so the content is made when it shows.
            Loaded += (sender, e) => Content = CreateContent();
        }

        public string Authors { get; set; }

        public string Copyright { get; set; }

        public string Description { get; set; }

        public License License { get; set; }

        public ImageSource Logo { get; set; }

        public Uri WebSite { get; set; }

        private UIElement CreateContent()
        {
            // Name and version come from the entry assembly, that is the running program, not from
            // this library.
            var info = new AssemblyInfo(Assembly.GetEntryAssembly());
            Title = "About " + info.Product;

            var panel = new StackPanel { Margin = new Thickness(12), MaxWidth = 480 };
            Action<UIElement> add = x => panel.Children.Add(x);
            // Null or empty text adds nothing, so an unset property leaves no gap in the panel.
            Action<string> addText = x => { if (!string.IsNullOrEmpty(x)) add(new TextBlock { Text = x, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) }); };

            if (Logo != null) add(new Image { Source = Logo, Width = 48, Height = 48, HorizontalAlignment = HorizontalAlignment.Left });
            // Always shown; with no product attribute the heading is a space and the version.
            add(new TextBlock { Text = info.Product + " " + info.Version, FontSize = 16, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
            addText(Description);
            addText(Copyright);
            if (WebSite != null)
            {
                var link = new Hyperlink(new Run(WebSite.ToString()));
                link.Click += (sender, e) => WebSite.Open();
                add(new TextBlock(link) { Margin = new Thickness(0, 0, 0, 8) });
            }
            // Checked here because, once the prefix is added, addText would never see an empty
            // string.
            if (!string.IsNullOrEmpty(Authors)) addText("Authors: " + Authors);
            if (License != null)
            {
                add(new Expander
                {
                    Header = "Distributed under the " + License.FullName,
                    Content = new TextBox { Text = License.Text, IsReadOnly = true, FontFamily = new FontFamily("Consolas, Courier New"), MaxHeight = 240, VerticalScrollBarVisibility = ScrollBarVisibility.Auto }
                });
            }
            // In a box shown with ShowDialog, Escape or a click closes it, and Enter presses it;
            // the underscore makes C its access key.
            add(new Button { Content = "_Close", IsCancel = true, IsDefault = true, MinWidth = 80, Margin = new Thickness(0, 8, 0, 0), HorizontalAlignment = HorizontalAlignment.Right });
            return panel;
        }
    }
}
