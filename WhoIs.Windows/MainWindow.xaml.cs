using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using MiniFramework;
using MiniFramework.Drawing;
using MiniFramework.Reflection;
using MiniFramework.Windows;
using MiniFramework.Windows.Controls;
using WhoIs.Windows.Properties;

namespace WhoIs.Windows
{
    /// <summary>
    ///		The main window.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Construction

        /// <summary>
        ///		Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();

            // Setup the culture menu control.
            foreach(var language in Settings.Default.SupportedLanguages)
				CultureMenu.Cultures.AddLanguage(language, false);

            // The current culture is assigned before the handler is attached, so this first
            // assignment does not trigger the restart prompt.
            this.CultureMenu.SelectedCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            this.CultureMenu.SelectedCultureChanged += this.OnSelectedCultureChanged;

            // Add it to the ToolBar.
			var cultureButton = this.CultureMenu.ToCultureButton();
			// With a Tag set, the status tip loop below looks up this resource name and never
			// falls back to casting the button's Command.
			cultureButton.Tag = "CultureControlStatusTip";
			// Inserting at the About button's index puts the culture button just before About,
			// after the separator.
			this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.AboutButton), cultureButton);

			// Localize StatusTip texts of the MenuBar, ToolBar and WhoisControl.
            var applicationName = Application.Current.Properties["Product"].ToString();

            // Every top-level menu entry must be a MenuItem, or this cast throws.
            foreach(MenuItem menu in this.MenuBar.Items)
            {
                // OfType skips Separators and other non-MenuItem children of each top-level menu.
                foreach(var item in menu.Items.OfType<MenuItem>())
                {
					// The Tag, if present, names the resource directly. Otherwise the command name
					// gets a suffix, so Close looks up CloseCommandStatusTip. An item with neither
					// a Tag nor a RoutedCommand throws here.
					var name = item.Tag != null ? item.Tag.ToString() : ((RoutedCommand)item.Command).Name + "CommandStatusTip";
					var resource = Reflector.GetPropertyValue(typeof(Resources), name).ToString();

                    // Format message is there is any placeholder.
                    if(resource.Contains("{0}")) 
						resource = String.Format(CultureInfo.CurrentCulture, resource, applicationName);

                    this.SetStatusTip(item, resource);
                }
            }

            // OfType skips separators. Only ButtonBase items get a status tip.
            foreach(var button in this.ToolBar.Items.OfType<ButtonBase>())
            {
				// This uses the same naming rule as the menu items, so a toolbar button without a
				// Tag must carry a RoutedCommand.
				var name = button.Tag != null ? button.Tag.ToString() : ((RoutedCommand)button.Command).Name + "CommandStatusTip";
				var resource = Reflector.GetPropertyValue(typeof(Resources), name).ToString();

                // Format message is there is any placeholder.
                if(resource.Contains("{0}")) 
					resource = String.Format(CultureInfo.CurrentCulture, resource, applicationName);

                this.SetStatusTip(button, resource);
            }

            {
                // The WhoisControl content must be a Grid with at least one Button child. The
                // first Button is taken as the find button, and First throws if there is none.
                var grid = (Grid)this.WhoisControl.Content;
                var button = grid.Children.OfType<Button>().First();

                this.SetStatusTip(button, WhoIs.Windows.Properties.Resources.FindButtonStatusTip);
                // If a name is not found, FindName returns null, and SetStatusTip throws
                // ArgumentNullException.
                this.SetStatusTip((Control)this.WhoisControl.FindName("InputTextBox"), WhoIs.Windows.Properties.Resources.InputTextBoxStatusTip);
                this.SetStatusTip((Control)this.WhoisControl.FindName("InputComboBox"), WhoIs.Windows.Properties.Resources.InputComboBoxStatusTip);
                this.SetStatusTip((Control)this.WhoisControl.FindName("OutputTextBox"), WhoIs.Windows.Properties.Resources.OutputTextBoxStatusTip);
            }
        }

        #endregion
        
        #region Command Handlers

        /// <summary>
        ///		Displays the about dialog.
        /// </summary>
        /// <param name="sender">The command binding raising the event.</param>
        /// <param name="e">The event arguments.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Required by WPF command definition.")]
        private void OnAboutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var aboutDialog = new AboutBox
			{
				// Format the copyright string to add the product version.
				Authors = Application.Current.Properties["Authors"].ToString(), 
				Copyright = String.Format(CultureInfo.CurrentCulture, WhoIs.Windows.Properties.Resources.ApplicationCopyright, new MiniFramework.Reflection.AssemblyInfo(GetType().Assembly).Copyright), 
				Description = WhoIs.Windows.Properties.Resources.ApplicationDescription,
				Logo = WhoIs.Windows.Properties.Resources.ApplicationIcon.ToBitmapImage(48),
				License = (MiniFramework.Text.License)Application.Current.Properties["License"],
                Owner = this, 
                WebSite = Settings.Default.WebSite
            };

            aboutDialog.ShowDialog();
        }
			
        /// <summary>
        ///		Closes the window.
        /// </summary>
        /// <param name="sender">The command binding raising the event.</param>
        /// <param name="e">The event arguments.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Required by WPF command binding mechanism.")]
        private void OnCloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
            // Marking the event handled stops the Close command from routing further.
            e.Handled = true;
        }

        /// <summary>
        ///		Opens the specified <see cref="Uri"/>.
        /// </summary>
        /// <param name="sender">The command binding raising the event.</param>
        /// <param name="e">The event arguments.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Required by WPF command binding mechanism.")]
        private void OnOpenUrlExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // A relative parameter such as "support" is resolved against the configured web site.
            // A parameter that is not a Uri becomes null through the as-cast.
            new Uri(Settings.Default.WebSite, e.Parameter as Uri).Open();
            e.Handled = true;
        }

        /// <summary>
        ///		Shows or hides the target of the command.
        /// </summary>
        /// <param name="sender">The command binding raising the event.</param>
        /// <param name="e">The event arguments.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Required by WPF command binding mechanism.")]
        private void OnShowHideExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The event is marked handled only when a parameter is given, whether or not a
            // matching control exists.
            if(e.Parameter != null)
            {
                // The parameter must equal an x:Name in this window, such as ToolBar or StatusBar.
                var control = FindName(e.Parameter.ToString()) as Control;

                if(control != null)
                    control.Visibility = control.IsVisible ? Visibility.Collapsed : Visibility.Visible;

                e.Handled = true;
            }
        }

        #endregion
        
        #region Event Handlers

        /// <summary>
        ///		Hanlder for <see cref="Control.MouseEnter"/> that displays the status tip.
        /// </summary>
        /// <param name="sender">The <see cref="Control"/> that raised the event.</param>
        /// <param name="e">Event data.</param>
        private void OnControlMouseEnter(object sender, MouseEventArgs e)
        {
            // The label text itself is set by the per-control handler added in SetStatusTip.
            this.StatusImage.Visibility = Visibility.Visible;
        }

        /// <summary>
        ///		Handler for <see cref="Control.MouseLeave"/> that removes the status tip.
        /// </summary>
        /// <param name="sender">The <see cref="Control"/> that raised the event.</param>
        /// <param name="e">Event data.</param>
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters", Justification = "Required by WPF event definition.")]
        private void OnControlMouseLeave(object sender, MouseEventArgs e)
        {
            // Hidden rather than Collapsed keeps the image's space, so the label does not shift
            // when the tip appears.
            this.StatusImage.Visibility = Visibility.Hidden;
            this.StatusLabel.Text = String.Empty;
        }

        /// <summary>
        ///		Restarts the application to load the new culture.
        /// </summary>
        /// <param name="sender">The <see cref="CultureMenuItem"/> that raised the event.</param>
        /// <param name="e">Event data.</param>
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters", Justification = "Required by WPF event definition.")]
        private void OnSelectedCultureChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The resource must contain at least one '|', or indexing message[1] throws. Part 0
            // and part 1 go to separate dialog arguments.
            var message = WhoIs.Windows.Properties.Resources.RestartProgramInfo.Split('|');
            TaskDialog.Show(this, message[1], message[0], null, MessageBoxButton.OK, MessageBoxImage.Information);

            // The chosen culture is stored before the restart so the new instance can read it.
            Settings.Default.Culture = this.CultureMenu.SelectedCulture;
            Application.Current.Restart();
        }

        /// <summary>
        ///		Sets the status tip for the specified <see cref="Control"/>,
        ///		using the specified text as the status tip message.
        /// </summary>
        /// <param name="control">The <see cref="Control"/> to set the status tip.</param>
        /// <param name="text">The status tip message to show.</param>
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", Justification = "There is no need to do anything with the results of events subscription.")]
        private void SetStatusTip(Control control, string text)
        {
            if(control == null)
                throw new ArgumentNullException("control");

            // Add event handlers.
            control.MouseEnter += this.OnControlMouseEnter;
            // The lambda captures this control's text. Handlers are never removed, so calling this
            // twice on one control stacks duplicate handlers.
            control.MouseEnter += (sender, e) => this.StatusLabel.Text = text;
            control.MouseLeave += this.OnControlMouseLeave;
        }

        #endregion
    }
}
