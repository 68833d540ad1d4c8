/*
 * Provides a WinForms panel for WHOIS lookups: the user types a name, picks a suffix from a combo
 * box built from the client's known server table, and the reply is shown in a read-only rich text
 * box. Typing raises DomainNameChanged, whose own handler enables the find button only while the
 * trimmed text is non-empty. The find button and the Enter key both call PerformLookup, which runs
 * the query synchronously on the UI thread. Clicking a link in the reply opens it, adding an http
 * prefix when it has no scheme.
 */
namespace MiniFramework.Windows.Gui
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Globalization;
    using MiniFramework.Gui;
    using Net;
    using Drawing;

    /// <summary>
    /// Contrôle fournissant une interface utilisateur pour le client WHOIS.
    /// </summary>
    public partial class WhoisControl
        : Control
    {
        /// <summary>
        /// Supplies the localized button and label texts and the error and progress messages,
        /// looked up by key.
        /// </summary>
        private static readonly Catalog catalog = new Catalog("WhoisControl", typeof(Global).Assembly);

        #region Constructors

        /// <summary>
        /// Construit une nouvelle instance de la classe <see cref="WhoisControl"/>.
        /// </summary>
        public WhoisControl()
            : this(null)
        {
        }

        /// <summary>
        /// Construit une nouvelle instance de la classe <see cref="WhoisControl"/>.
        /// </summary>
        /// <param name="parent">Le conteneur parent.</param>
        [CLSCompliant(false)]
        public WhoisControl(Control parent)
            : base(parent)
        {
            // Must run first, since every handler and item below refers to child controls created
            // here.
            this.InitializeComponent();
            var internet = IconFactory.GetIcon("Internet");
            this.FindButton.Click += (sender, e) => this.PerformLookup();
            this.InputEdit.KeyUp += this.OnKeyUp;
            this.InputEdit.TextChanged += (sender, e) => this.OnDomainNameChanged(EventArgs.Empty);
            this.OutputEdit.LinkClicked += this.OnLinkClicked;
            this.OutputEdit.TextChanged += (sender, e) => this.OnLookupResultChanged(EventArgs.Empty);
            // The designer starts FindButton disabled, so it stays disabled until non-blank text
            // is entered.
            this.DomainNameChanged += (sender, e) => this.FindButton.Enabled = this.DomainName.Trim().Length > 0;
            // A culture name such as "fr-FR" splits into "fr" and "FR". The lowercased "fr" is
            // listed first when the client knows a server for it, so SelectedIndex 0 picks the
            // user's country. A neutral name such as "fr" has one part, so ".com" comes first
            // instead.
            var countryCode = CultureInfo.CurrentCulture.Name.Split('-');
            if (countryCode.Length > 1) {
                var code = countryCode[1].ToLowerInvariant();
                if (WhoisClient.KnownServers.ContainsKey(code)) {
                    var flag = IconFactory.GetCountryFlag(code);
                    if (flag == null) {
                        flag = internet;
                    }
                    this.InputComboBox.Items.Add(new ComboBoxItem { Image = flag, Text = '.' + code });
                }
            }
            this.InputComboBox.Items.Add(new ComboBoxItem { Image = internet, Text = ".com" });
            this.InputComboBox.Items.Add(new ComboBoxItem { Image = internet, Text = ".net" });
            this.InputComboBox.Items.Add(new ComboBoxItem { Image = internet, Text = ".org" });
            this.InputComboBox.Items.Add(ComboBoxItem.Separator);
            // Every known suffix follows the separator in sorted order, so the country added above
            // appears a second time here. The globe icon is used when no flag exists.
            foreach (string ext in WhoisClient.KnownServers.Keys.OrderBy(x => x)) {
                var flag = IconFactory.GetCountryFlag(ext);
                this.InputComboBox.Items.Add(new ComboBoxItem { Image = flag ?? internet, Text = '.' + ext });
            }
            this.InputComboBox.SelectedIndex = 0;
            this.FindButton.Image = IconFactory.GetIcon(StandardAction.Search);
            this.FindButton.Text = catalog.GetString("FindButton.Text");
            this.InputLabel.Text = catalog.GetString("InputLabel.Text");
            this.OutputLabel.Text = catalog.GetString("OutputLabel.Text");
        }

        #endregion

        #region Control property

        /// <summary>
        /// Retourne le nom de domaine entré.
        /// </summary>
        public string DomainName
        {
            get { return this.InputEdit.Text; }
            set { this.InputEdit.Text = value; }
        }

        /// <summary>
        /// Retourne le résultat d'une recherche Whois.
        /// </summary>
        public string LookupResult
        {
            get { return this.OutputEdit.Text; }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Indique que le nom de domaine a été modifié.
        /// </summary>
        public event EventHandler<EventArgs> DomainNameChanged;

        /// <summary>
        /// Indique que le résultat de la recherche a été modifié.
        /// </summary>
        public event EventHandler<EventArgs> LookupResultChanged;

        #endregion

        #region Control methods

        /// <summary>
        /// Procède à la recherche Whois sur le domaine spécifié.
        /// </summary>
        public void PerformLookup()
        {
            var ext = this.InputComboBox.Text;
            // Removes the selected suffix when the user also typed it. For example, " Example.FR"
            // with ".fr" selected is trimmed and lowercased to "example.fr", then the escaped
            // pattern "\.fr$" strips it to "example". Writing this back raises DomainNameChanged.
            var host = Regex.Replace(this.InputEdit.Text.Trim().ToLowerInvariant(), Regex.Escape(ext) + '$', string.Empty);
            this.InputEdit.Text = host;
            this.OutputEdit.Text = string.Empty;
            // Only one label is accepted: letters and digits, with single hyphens between them.
            // "my-site" passes, while "-site", "a--b" and "sub.example" fail.
            if (!Regex.IsMatch(host, @"^[a-z\d]+(-[a-z\d]+)*$")) {
                MessageDialog.ShowError(this.TopLevelControl as Form, catalog.GetString("Messages.HostError"));
                this.InputEdit.Focus();
                return;
            }
            // The original font is kept so it can be restored; the bold copy is disposed once it
            // is no longer assigned.
            var font = this.OutputEdit.Font;
            var bold = new Font(font, font.Style | FontStyle.Bold);
            this.OutputEdit.Font = bold;
            this.OutputEdit.ForeColor = Color.Red;
            this.OutputEdit.Text = catalog.GetString("Messages.SearchInProgress");
            this.UseWaitCursor = true;
            // Lets the progress message and wait cursor paint before GetHostInfo blocks the
            // thread.
            System.Windows.Forms.Application.DoEvents();
            string result = null;
            // IO and socket failures leave result null, so they end in the same error message as
            // an empty reply.
            try {
                result = WhoisClient.GetHostInfo(host + ext);
            } catch (System.IO.IOException) {
            } catch (SocketException) {
            }
            this.UseWaitCursor = false;
            this.OutputEdit.Font = font;
            bold.Dispose();
            this.OutputEdit.ForeColor = SystemColors.WindowText;
            // During one lookup, OutputEdit changes several times (cleared, progress, cleared,
            // result), and each change raises LookupResultChanged.
            this.OutputEdit.Text = string.Empty;
            if (string.IsNullOrEmpty(result)) {
                MessageDialog.ShowError(this.TopLevelControl as Form, catalog.GetString("Messages.QueryError"));
                return;
            }
            this.OutputEdit.Text = result;
        }

        /// <summary>
        /// Déclenche l'événement <see cref="DomainNameChanged"/>.
        /// </summary>
        /// <param name="e">Un objet <see cref="EventArgs"/> qui contient les données de l'événement.</param>
        protected virtual void OnDomainNameChanged(EventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler is removed in between.
            var handler = this.DomainNameChanged;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Déclenche l'événement <see cref="LookupResultChanged"/>.
        /// </summary>
        /// <param name="e">Un objet <see cref="EventArgs"/> qui contient les données de l'événement.</param>
        protected virtual void OnLookupResultChanged(EventArgs e)
        {
            var handler = this.LookupResultChanged;
            if (handler != null) {
                handler(this, e);
            }
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // In WinForms, Enter and Return are the same key value, so either test matches the
            // same key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                this.PerformLookup();
            }
        }

        private void OnLinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(Regex.IsMatch(e.LinkText, @"^(http|ftp)s?://", RegexOptions.IgnoreCase) ? e.LinkText : "http://" + e.LinkText);
        }

        #endregion
    }
}
