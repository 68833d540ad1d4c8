using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MiniFramework.Globalization;
using MiniFramework.Net;

namespace MiniFramework.Windows.Controls
{
    /// <summary>
    /// A user interface for the WHOIS client, with the rules of the Windows Forms WhoisControl.
    /// </summary>
    public partial class WhoisControl : UserControl
    {
        // The strings are those of the Windows Forms control.
        private static readonly Catalog catalog = new Catalog("WhoisControl", typeof(Global).Assembly);

        public WhoisControl()
        {
            InitializeComponent();
            FindButton.Content = catalog.GetString("FindButton.Text").Replace('&', '_');
            InputLabel.Content = catalog.GetString("InputLabel.Text");
            OutputLabel.Content = catalog.GetString("OutputLabel.Text");

            FindButton.Click += (sender, e) => PerformLookup();
            InputTextBox.KeyUp += (sender, e) => { if (e.Key == Key.Enter) PerformLookup(); };
            // Find is enabled only when the name has a non-blank character.
            InputTextBox.TextChanged += (sender, e) => FindButton.IsEnabled = InputTextBox.Text.Trim().Length > 0;

            // The extension of the current culture's country comes first, when it has a server.
            var countryCode = CultureInfo.CurrentCulture.Name.Split('-');
            if (countryCode.Length > 1 && WhoisClient.KnownServers.ContainsKey(countryCode[1].ToLowerInvariant()))
                InputComboBox.Items.Add('.' + countryCode[1].ToLowerInvariant());
            InputComboBox.Items.Add(".com");
            InputComboBox.Items.Add(".net");
            InputComboBox.Items.Add(".org");
            InputComboBox.Items.Add(new ComboBoxItem { Content = new Separator(), IsEnabled = false });
            foreach (string ext in WhoisClient.KnownServers.Keys.OrderBy(x => x))
                InputComboBox.Items.Add('.' + ext);
            InputComboBox.SelectedIndex = 0;
        }

        public string DomainName
        {
            get { return InputTextBox.Text; }
            set { InputTextBox.Text = value; }
        }

        public string LookupResult
        {
            get { return OutputTextBox.Text; }
        }

        /// <summary>
        /// Looks the domain name with the chosen extension up, and shows the answer or an error.
        /// </summary>
        public async void PerformLookup()
        {
            var ext = (string)InputComboBox.SelectedItem;
            // "Example.COM" with ".com" chosen becomes "example".
            var host = Regex.Replace(InputTextBox.Text.Trim().ToLowerInvariant(), Regex.Escape(ext) + '$', string.Empty);
            InputTextBox.Text = host;
            OutputTextBox.Text = string.Empty;
            // One label only: letters and digits with single hyphens between them.
            if (!Regex.IsMatch(host, @"^[a-z\d]+(-[a-z\d]+)*$"))
            {
                ShowError(catalog.GetString("Messages.HostError"));
                InputTextBox.Focus();
                return;
            }

            OutputTextBox.Text = catalog.GetString("Messages.SearchInProgress");
            Cursor = Cursors.Wait;
            string result = null;
            try
            {
                result = await Task.Run(() => WhoisClient.GetHostInfo(host + ext));
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            Cursor = null;
            OutputTextBox.Text = string.Empty;
            if (string.IsNullOrEmpty(result))
            {
                ShowError(catalog.GetString("Messages.QueryError"));
                return;
            }
            OutputTextBox.Text = result;
        }

        private void ShowError(string message)
        {
            TaskDialog.Show(Window.GetWindow(this), message, catalog.GetString("Messages.ErrorTitle"), null, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
