/*
 * Builds an About dialog from an IApplication: the constructor creates the controls, registers tab
 * icons, wires the link handlers, then fills every display property from the application's
 * assembly attributes, product name and product version. Each property setter writes to its
 * control and then hides that label or removes that tab page when the value is null or empty, so
 * only supplied sections are shown. Before the tab control has a handle, the Authors and Credits
 * setters defer their tab insertion to the Load event. Those handlers run in the order the
 * properties were set. The license text lives in a companion LicenseDialog that the license link
 * opens.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework.Reflection;
using MiniFramework.Text;
using MiniFramework.Windows.Drawing;

namespace MiniFramework.Windows.Gui
{
	/// <summary>
	/// Represents the <b>About Dialog</b> that provide copyright, licensing, credits, and other information about a <see cref="IApplication">application</see>.
	/// </summary>
	public class AboutDialog : Dialog
	{
		/// <summary>
		/// Shared by all instances; localized captions and format strings are looked up here by
		/// key.
		/// </summary>
		private static readonly Catalog catalog = new Catalog("AboutDialog", typeof(Global).Assembly);
		/// <summary>
		/// Holds the License and WordWrap values; the License and WrapLicense properties only
		/// forward to it.
		/// </summary>
		private LicenseDialog licenseDialog;
		/// <summary>
		/// Kept apart from VersionLabel because the label shows a formatted sentence, not the raw
		/// version the getter must return.
		/// </summary>
		private string programVersion;

		/// <overloads>Initializes a new instance of the <see cref="AboutDialog"/> class.</overloads>
		/// <summary>
		/// Initializes a new instance of the <see cref="AboutDialog"/> class with the specified <see cref="IApplication">application</see>.
		/// </summary>
		/// <param name="application">The object that provides information about the application.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="application"/> is <b>null</b>.
		/// </exception>
		public AboutDialog(IApplication application) : this(application, null) {}
		/// <summary>
		/// Initializes a new instance of the <see cref="AboutDialog"/> class with the specified <see cref="IApplication">application</see>
		/// and a <paramref name="owner"/>.
		/// </summary>
		/// <param name="application">The object that provides information about the application.</param>
		/// <param name="owner">The <see cref="Form"/> that owns the dialog.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="application"/> is <b>null</b>.
		/// </exception>
		public AboutDialog(IApplication application, Form owner) : base(owner)
		{
			// Checked before InitializeComponent, so no controls are created for a null
			// application.
			if(application == null) {
				throw new ArgumentNullException("application");
			}
			
			this.InitializeComponent();
			
			// These keys must match the ImageKey values given to the tab pages in
			// InitializeComponent, or the tabs show no icon.
			this.ImageList.Images.Add("About", IconFactory.GetIcon(StandardAction.Help));
			this.ImageList.Images.Add("Build", IconFactory.GetIcon(StandardAction.Properties));
			this.ImageList.Images.Add("Credits", IconFactory.GetIcon("Credits"));
			this.ImageList.Images.Add("Translate", IconFactory.GetIcon(StandardAction.Refresh));

			// Must exist before License is assigned below, since that setter writes into this
			// dialog.
			this.licenseDialog = new LicenseDialog(this);

			this.CloseButton.Click += (sender, e) => this.Reject();

			this.LicenseLabel.LinkClicked += (sender, e) => this.licenseDialog.Run();

			// LinkData is the trimmed URL text stored by the WebSite setter.
			this.WebsiteLabel.LinkClicked += (sender, e) => System.Diagnostics.Process.Start(e.Link.LinkData.ToString());

			// All three read-only rich text boxes share one handler that opens the clicked URL.
			this.AuthorsEdit.LinkClicked += this.OnLinkClicked;
			this.CreditsEdit.LinkClicked += this.OnLinkClicked;
			this.TranslatorsEdit.LinkClicked += this.OnLinkClicked;

			AssemblyInfo info = new AssemblyInfo(application.GetType().Assembly);
			Action closeAction = new Action(StandardAction.Close);
			this.CloseButton.Image = closeAction.Image;
			this.CloseButton.Text = closeAction.Text;

			// Keeps the family but scales the size, e.g. 8.25pt becomes 12.375pt.
			this.ApplicationLabel.Font = new Font(this.ApplicationLabel.Font.FontFamily, this.ApplicationLabel.Font.Size * 1.5F);
			this.VersionLabel.Font = new Font(this.VersionLabel.Font, this.VersionLabel.Font.Style | FontStyle.Bold);

			this.AboutTab.Text = catalog.GetString("AboutTab.Text").StripAmpersands();
			this.AuthorsTab.Text = catalog.GetString("AuthorsTab.Text").StripAmpersands();
			this.CreditsTab.Text = catalog.GetString("CreditsTab.Text").StripAmpersands();
			this.TranslatorsTab.Text = catalog.GetString("TranslatorsTab.Text").StripAmpersands();

			// Null removes the Authors tab; Credits, Translators, License and WebSite likewise
			// start hidden until the caller assigns them.
			this.Authors = null;
			this.Copyright = info.Copyright;
			this.Credits = null;
			this.Description = info.Description;
			this.License = null;
			// Read from the "Icons" resources of the application's assembly; if the lookup yields
			// null, the Logo setter hides the picture box.
			this.Logo =
				(Image)new System.Resources.ResourceManager("Icons", application.GetType().Assembly).GetObject("Program.Logo");
			this.ProgramName = application.ProductName;
			this.ProgramVersion =
				application.ProductVersion.ToString(application.ProductVersion.Build > 0 ? 3 : 2);
			this.Translators = null;
			this.WebSite = null;
			this.EnvironmentLabel.Text = string.Format(CultureInfo.CurrentCulture, catalog.GetString("EnvironmentLabel.Text"), System.Environment.OSVersion.VersionString);
		}
		
		/// <summary>
		/// Gets or sets the name of the program to display.
		/// </summary>
		/// <value>A <see cref="string"/> that represents the name this program is known as.</value>
		/// <exception cref="ArgumentException">
		/// <paramref name="value"/> is <b>null</b> or empty.
		/// </exception>
		public string ProgramName
		{
			get { return this.ApplicationLabel.Text; }
			set
			{
				// Throws before touching the label, so the previous name and title stay in place.
				if(string.IsNullOrEmpty(value)) {
					throw new ArgumentException(Global.Catalog.GetString("ArgumentException.EmptyProgramName"), "value");
				}
				this.ApplicationLabel.Text = value;
				// The window title is a catalog format string with the program name as its
				// argument.
				this.Title = string.Format(CultureInfo.CurrentCulture, catalog.GetString("$this.Title"), value);
			}
		}

		/// <summary>
		/// Gets or sets the program version string in any format.
		/// </summary>
		/// <value>A <see cref="string"/> that represents the program version.</value>
		/// <exception cref="ArgumentException">
		/// <paramref name="value"/> is <b>null</b> or empty.
		/// </exception>
		public string ProgramVersion
		{
			get { return this.programVersion; }
			set
			{
				if(string.IsNullOrEmpty(value)) {
					throw new ArgumentException(Global.Catalog.GetString("ArgumentException.EmptyProgramVersion"), "value");
				}
				this.programVersion = value;
				// The raw value goes to the field and the formatted text goes to the label, so the
				// getter returns exactly what was set.
				this.VersionLabel.Text = string.Format(CultureInfo.CurrentCulture, catalog.GetString("VersionLabel.Text"), value);
			}
		}

		/// <summary>
		/// Gets or sets the copyright statement for this product.
		/// </summary>
		/// <value>A <see cref="String"/> that represents the copyright statement or <b>null</b> for none.</value>
		public string Copyright
		{
			get { return this.CopyrightLabel.Text; }
			set
			{
				this.CopyrightLabel.Text = value;
				this.CopyrightLabel.Visible = !string.IsNullOrEmpty(value);
			}
		}
		
		/// <summary>
		/// Gets or sets the description about the current product.
		/// </summary>
		/// <value>A <see cref="String"/> that represents the description or <b>null</b> for none.</value>
		public string Description
		{
			get { return this.DescriptionLabel.Text; }
			set
			{
				this.DescriptionLabel.Text = value;
				this.DescriptionLabel.Visible = !string.IsNullOrEmpty(value);
			}
		}

		/// <summary>
		/// Gets or sets the license of the program.
		/// </summary>
		/// <value>The <see cref="MiniFramework.Text.License">license</see> under which this program is distributed.</value>
		public License License
		{
			get { return this.licenseDialog.License; }
			set
			{
				// The license dialog receives the value even when it is null; only the label is
				// hidden in that case.
				this.licenseDialog.License = value;				
				if(value == null) {
					this.LicenseLabel.Visible = false;
				} else {
					this.LicenseLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0} {1}", catalog.GetString("LicenseLabel.Text"), value.FullName);
					// The link covers only the license name: its start is found by an ordinal
					// search in the composed text. For example, an 8-character prefix plus a space
					// puts the link at index 9, with the length of FullName.
					this.LicenseLabel.LinkArea = new LinkArea(this.LicenseLabel.Text.IndexOf(value.FullName, StringComparison.Ordinal), value.FullName.Length);
					this.LicenseLabel.Visible = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Uri"/> to a web site related to the current product.
		/// </summary>
		/// <value>
		/// A <see cref="Uri"/> that represents the location of a web site or <b>null</b> for none.
		/// </value>
		public Uri WebSite
		{
			get
			{
				// Rebuilds a Uri from the label text on each read; the empty text stored for null
				// yields null.
				return !string.IsNullOrEmpty(this.WebsiteLabel.Text) ? new Uri(this.WebsiteLabel.Text) : null;
			}
			set
			{
				if(value == null) {
					this.WebsiteLabel.Text = string.Empty;
					this.WebsiteLabel.Visible = false;
				} else {
					// Trailing slashes are removed, so a URL ending in "/" is shown and opened
					// without it.
					this.WebsiteLabel.Text = value.ToString().TrimEnd('/');
					this.WebsiteLabel.LinkArea = new LinkArea(0, this.WebsiteLabel.Text.Length);
					// LinkData is what the click handler wired in the constructor passes to
					// Process.Start.
					this.WebsiteLabel.Links[0].LinkData = this.WebsiteLabel.Text;
					this.WebsiteLabel.Visible = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the authors of the program.
		/// </summary>
		/// <value>A <see cref="string"/> that represents the authors of the program or <b>null</b> for none.</value>
		public string Authors
		{
			get { return this.AuthorsEdit.Text; }
			set
			{
				this.AuthorsEdit.Text = value;
				if(string.IsNullOrEmpty(value)) {
					this.TabWidget.TabPages.Remove(this.AuthorsTab);
				} else if(this.TabWidget.IsHandleCreated) {
					// Index 1 places Authors directly after the About tab.
					this.TabWidget.TabPages.Insert(1, this.AuthorsTab);
				} else {
					// Without a handle, the insertion waits for Load.
					this.Load += (sender, e) => this.TabWidget.TabPages.Insert(1, this.AuthorsTab);
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the credits for the program.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> that represents the credits for the program or <b>null</b> for none.
		/// </value>
		public string Credits
		{
			get { return this.CreditsEdit.Text; }
			set
			{
				this.CreditsEdit.Text = value;
				if(string.IsNullOrEmpty(value)) {
					this.TabWidget.TabPages.Remove(this.CreditsTab);
				} else {
					System.Action insert = () => {
						// Credits goes just before Translators when that tab is present. Otherwise
						// it goes at index 2, after About and Authors.
						int index = this.TabWidget.TabPages.IndexOf(this.TranslatorsTab);
						if (index < 0) {
							index = 2;
						}
						// Clamped so Insert stays in range, e.g. with Authors absent TabCount is 1
						// and index 2 becomes 1.
						if (index > this.TabWidget.TabCount) {
							index = this.TabWidget.TabCount;
						}
						this.TabWidget.TabPages.Insert(index, this.CreditsTab);
					};
					if(this.TabWidget.IsHandleCreated) {
						insert();
					} else {
						// The index is computed at Load time, once a deferred Authors tab is in
						// place.
						this.Load += (sender, e) => insert();
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the translators that provide translations for this product.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> that represents the translators that provide translations for this product or <b>null</b> for none.
		/// </value>
		public string Translators
		{
			get { return this.TranslatorsEdit.Text; }
			set
			{
				this.TranslatorsEdit.Text = value;
				if(string.IsNullOrEmpty(value)) {
					this.TabWidget.TabPages.Remove(this.TranslatorsTab);
				} else {
					// Appended, so Translators is always the last tab when shown.
					this.TabWidget.TabPages.Add(this.TranslatorsTab);
				}
			}
		}

		/// <summary>
		/// Gets or sets the application logo.
		/// </summary>
		/// <value>
		/// <para>An <see cref="Image"/> that represents the application logo .</para>
		/// <para>If this property is <b>null</b> then no logo is displayed.</para>
		/// </value>
		public Image Logo
		{
			get { return this.LogoImage.Image; }
			set
			{
				this.LogoImage.Image = value;
				// A null image also hides the picture box, letting the layout collapse around it.
				this.LogoImage.Visible = (value != null);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the lines of the license
		/// automatically wraps to the next line when necessary.
		/// </summary>
		/// <value>
		/// <b>true</b> if lines are wrapped on the license; otherwise, <b>false</b>.
		/// </value>
		public bool WrapLicense
		{
			get { return this.licenseDialog.WordWrap; }
			set { this.licenseDialog.WordWrap = value; }
		}

		private void OnLinkClicked(object sender, LinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(
				System.Text.RegularExpressions.Regex.IsMatch(e.LinkText, "^(http|ftp)s?://", System.Text.RegularExpressions.RegexOptions.IgnoreCase) ?
					e.LinkText :
					"http://" + e.LinkText
			);
		}

		/// <summary>
		/// Owns the ImageList created in InitializeComponent; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button CloseButton;
		private System.Windows.Forms.TabControl TabWidget;
		private TabPage AboutTab;
		private TabPage AuthorsTab;
		private TableLayoutPanel TopLayout;
		private TabPage CreditsTab;
		private TabPage TranslatorsTab;
		private Label ApplicationLabel;
		private Label VersionLabel;
		private Label EnvironmentLabel;
		private PictureBox LogoImage;
		private ImageList ImageList;
		private RichTextBox AuthorsEdit;
		private RichTextBox CreditsEdit;
		private RichTextBox TranslatorsEdit;
		private TableLayoutPanel AboutLayout;
		private Label DescriptionLabel;
		private Label CopyrightLabel;
		private LinkLabel WebsiteLabel;
		private LinkLabel LicenseLabel;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, <b>false.</b></param>
		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal are the container's components released; base disposal
			// always runs.
			if(disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the dialog with all four tabs present. The constructor then replaces the
		/// literal captions with catalog strings and removes the tabs that have no content.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.CloseButton = new System.Windows.Forms.Button();
			this.TabWidget = new System.Windows.Forms.TabControl();
			this.AboutTab = new System.Windows.Forms.TabPage();
			this.AboutLayout = new System.Windows.Forms.TableLayoutPanel();
			this.DescriptionLabel = new System.Windows.Forms.Label();
			this.CopyrightLabel = new System.Windows.Forms.Label();
			this.WebsiteLabel = new System.Windows.Forms.LinkLabel();
			this.LicenseLabel = new System.Windows.Forms.LinkLabel();
			this.AuthorsTab = new System.Windows.Forms.TabPage();
			this.AuthorsEdit = new System.Windows.Forms.RichTextBox();
			this.CreditsTab = new System.Windows.Forms.TabPage();
			this.CreditsEdit = new System.Windows.Forms.RichTextBox();
			this.TranslatorsTab = new System.Windows.Forms.TabPage();
			this.TranslatorsEdit = new System.Windows.Forms.RichTextBox();
			this.ImageList = new System.Windows.Forms.ImageList(this.components);
			this.TopLayout = new System.Windows.Forms.TableLayoutPanel();
			this.ApplicationLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.EnvironmentLabel = new System.Windows.Forms.Label();
			this.LogoImage = new System.Windows.Forms.PictureBox();
			this.TabWidget.SuspendLayout();
			this.AboutTab.SuspendLayout();
			this.AboutLayout.SuspendLayout();
			this.AuthorsTab.SuspendLayout();
			this.CreditsTab.SuspendLayout();
			this.TranslatorsTab.SuspendLayout();
			this.TopLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoImage)).BeginInit();
			this.SuspendLayout();
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor =
				System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.CloseButton.AutoSize = true;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CloseButton.Location = new System.Drawing.Point(290, 235);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(90, 26);
			this.CloseButton.TabIndex = 0;
			this.CloseButton.Text = "&Fermer";
			this.CloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.CloseButton.UseVisualStyleBackColor = true;
			// 
			// TabWidget
			// 
			this.TabWidget.Anchor =
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |
				System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.TabWidget.Controls.Add(this.AboutTab);
			this.TabWidget.Controls.Add(this.AuthorsTab);
			this.TabWidget.Controls.Add(this.CreditsTab);
			this.TabWidget.Controls.Add(this.TranslatorsTab);
			this.TabWidget.ImageList = this.ImageList;
			this.TabWidget.Location = new System.Drawing.Point(12, 88);
			this.TabWidget.Name = "TabWidget";
			this.TabWidget.SelectedIndex = 0;
			this.TabWidget.Size = new System.Drawing.Size(368, 141);
			this.TabWidget.TabIndex = 1;
			// 
			// AboutTab
			// 
			this.AboutTab.Controls.Add(this.AboutLayout);
			this.AboutTab.ImageKey = "About";
			this.AboutTab.Location = new System.Drawing.Point(4, 23);
			this.AboutTab.Name = "AboutTab";
			this.AboutTab.Padding = new System.Windows.Forms.Padding(5);
			this.AboutTab.Size = new System.Drawing.Size(360, 114);
			this.AboutTab.TabIndex = 0;
			this.AboutTab.Text = "A propos";
			this.AboutTab.UseVisualStyleBackColor = true;
			// 
			// AboutLayout
			// 
			this.AboutLayout.ColumnCount = 1;
			this.AboutLayout.ColumnStyles.Add(
				new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.AboutLayout.Controls.Add(this.DescriptionLabel, 0, 0);
			this.AboutLayout.Controls.Add(this.CopyrightLabel, 0, 1);
			this.AboutLayout.Controls.Add(this.WebsiteLabel, 0, 2);
			this.AboutLayout.Controls.Add(this.LicenseLabel, 0, 3);
			this.AboutLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AboutLayout.Location = new System.Drawing.Point(5, 5);
			this.AboutLayout.Name = "AboutLayout";
			this.AboutLayout.RowCount = 4;
			this.AboutLayout.RowStyles.Add(
				new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.AboutLayout.RowStyles.Add(
				new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.AboutLayout.RowStyles.Add(
				new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.AboutLayout.RowStyles.Add(
				new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.AboutLayout.Size = new System.Drawing.Size(350, 104);
			this.AboutLayout.TabIndex = 0;
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DescriptionLabel.AutoEllipsis = true;
			this.DescriptionLabel.AutoSize = true;
			this.DescriptionLabel.Location = new System.Drawing.Point(0, 6);
			this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.DescriptionLabel.Name = "DescriptionLabel";
			this.DescriptionLabel.Size = new System.Drawing.Size(350, 13);
			this.DescriptionLabel.TabIndex = 0;
			// 
			// CopyrightLabel
			// 
			this.CopyrightLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.CopyrightLabel.AutoSize = true;
			this.CopyrightLabel.Location = new System.Drawing.Point(0, 32);
			this.CopyrightLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.CopyrightLabel.Name = "CopyrightLabel";
			this.CopyrightLabel.Size = new System.Drawing.Size(350, 13);
			this.CopyrightLabel.TabIndex = 1;
			// 
			// WebsiteLabel
			// 
			this.WebsiteLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.WebsiteLabel.AutoSize = true;
			this.WebsiteLabel.Location = new System.Drawing.Point(0, 58);
			this.WebsiteLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.WebsiteLabel.Name = "WebsiteLabel";
			this.WebsiteLabel.Size = new System.Drawing.Size(350, 13);
			this.WebsiteLabel.TabIndex = 2;
			// 
			// LicenseLabel
			// 
			this.LicenseLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.LicenseLabel.AutoSize = true;
			this.LicenseLabel.Location = new System.Drawing.Point(0, 84);
			this.LicenseLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.LicenseLabel.Name = "LicenseLabel";
			this.LicenseLabel.Size = new System.Drawing.Size(350, 13);
			this.LicenseLabel.TabIndex = 3;
			// 
			// AuthorsTab
			// 
			this.AuthorsTab.Controls.Add(this.AuthorsEdit);
			this.AuthorsTab.ImageKey = "Build";
			this.AuthorsTab.Location = new System.Drawing.Point(4, 23);
			this.AuthorsTab.Name = "AuthorsTab";
			this.AuthorsTab.Padding = new System.Windows.Forms.Padding(1, 2, 2, 1);
			this.AuthorsTab.Size = new System.Drawing.Size(360, 114);
			this.AuthorsTab.TabIndex = 1;
			this.AuthorsTab.Text = "Auteurs";
			this.AuthorsTab.UseVisualStyleBackColor = true;
			// 
			// AuthorsEdit
			// 
			this.AuthorsEdit.BackColor = System.Drawing.SystemColors.Window;
			this.AuthorsEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AuthorsEdit.Location = new System.Drawing.Point(1, 2);
			this.AuthorsEdit.Name = "AuthorsEdit";
			this.AuthorsEdit.ReadOnly = true;
			this.AuthorsEdit.Size = new System.Drawing.Size(357, 111);
			this.AuthorsEdit.TabIndex = 0;
			this.AuthorsEdit.Text = "";
			// 
			// CreditsTab
			// 
			this.CreditsTab.Controls.Add(this.CreditsEdit);
			this.CreditsTab.ImageKey = "Credits";
			this.CreditsTab.Location = new System.Drawing.Point(4, 23);
			this.CreditsTab.Name = "CreditsTab";
			this.CreditsTab.Padding = new System.Windows.Forms.Padding(1, 2, 2, 1);
			this.CreditsTab.Size = new System.Drawing.Size(360, 114);
			this.CreditsTab.TabIndex = 2;
			this.CreditsTab.Text = "Remerciements";
			this.CreditsTab.UseVisualStyleBackColor = true;
			// 
			// CreditsEdit
			// 
			this.CreditsEdit.BackColor = System.Drawing.SystemColors.Window;
			this.CreditsEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CreditsEdit.Location = new System.Drawing.Point(1, 2);
			this.CreditsEdit.Name = "CreditsEdit";
			this.CreditsEdit.ReadOnly = true;
			this.CreditsEdit.Size = new System.Drawing.Size(357, 111);
			this.CreditsEdit.TabIndex = 1;
			this.CreditsEdit.Text = "";
			// 
			// TranslatorsTab
			// 
			this.TranslatorsTab.Controls.Add(this.TranslatorsEdit);
			this.TranslatorsTab.ImageKey = "Translate";
			this.TranslatorsTab.Location = new System.Drawing.Point(4, 23);
			this.TranslatorsTab.Name = "TranslatorsTab";
			this.TranslatorsTab.Padding = new System.Windows.Forms.Padding(1, 2, 2, 1);
			this.TranslatorsTab.Size = new System.Drawing.Size(360, 114);
			this.TranslatorsTab.TabIndex = 3;
			this.TranslatorsTab.Text = "Traduction";
			this.TranslatorsTab.UseVisualStyleBackColor = true;
			// 
			// TranslatorsEdit
			// 
			this.TranslatorsEdit.BackColor = System.Drawing.SystemColors.Window;
			this.TranslatorsEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TranslatorsEdit.Location = new System.Drawing.Point(1, 2);
			this.TranslatorsEdit.Name = "TranslatorsEdit";
			this.TranslatorsEdit.ReadOnly = true;
			this.TranslatorsEdit.Size = new System.Drawing.Size(357, 111);
			this.TranslatorsEdit.TabIndex = 1;
			this.TranslatorsEdit.Text = "";
			// 
			// ImageList
			// 
			this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TopLayout
			// 
			this.TopLayout.Anchor =
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
				System.Windows.Forms.AnchorStyles.Right;
			this.TopLayout.AutoSize = true;
			this.TopLayout.ColumnCount = 2;
			this.TopLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TopLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TopLayout.Controls.Add(this.ApplicationLabel, 1, 0);
			this.TopLayout.Controls.Add(this.VersionLabel, 1, 1);
			this.TopLayout.Controls.Add(this.EnvironmentLabel, 1, 2);
			this.TopLayout.Controls.Add(this.LogoImage, 0, 0);
			this.TopLayout.Location = new System.Drawing.Point(12, 12);
			this.TopLayout.Name = "TopLayout";
			this.TopLayout.RowCount = 3;
			this.TopLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TopLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TopLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TopLayout.Size = new System.Drawing.Size(368, 70);
			this.TopLayout.TabIndex = 3;
			// 
			// ApplicationLabel
			// 
			this.ApplicationLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
				System.Windows.Forms.AnchorStyles.Right;
			this.ApplicationLabel.AutoSize = true;
			this.ApplicationLabel.Location = new System.Drawing.Point(59, 3);
			this.ApplicationLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.ApplicationLabel.Name = "ApplicationLabel";
			this.ApplicationLabel.Size = new System.Drawing.Size(306, 13);
			this.ApplicationLabel.TabIndex = 0;
			this.ApplicationLabel.Text = "Application";
			// 
			// VersionLabel
			// 
			this.VersionLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
				System.Windows.Forms.AnchorStyles.Right;
			this.VersionLabel.AutoSize = true;
			this.VersionLabel.Location = new System.Drawing.Point(59, 22);
			this.VersionLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(306, 13);
			this.VersionLabel.TabIndex = 1;
			this.VersionLabel.Text = "Version";
			// 
			// EnvironmentLabel
			// 
			this.EnvironmentLabel.Anchor =
				System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
				System.Windows.Forms.AnchorStyles.Right;
			this.EnvironmentLabel.AutoSize = true;
			this.EnvironmentLabel.Location = new System.Drawing.Point(59, 41);
			this.EnvironmentLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.EnvironmentLabel.Name = "EnvironmentLabel";
			this.EnvironmentLabel.Size = new System.Drawing.Size(306, 13);
			this.EnvironmentLabel.TabIndex = 2;
			this.EnvironmentLabel.Text = "Environnement";
			// 
			// LogoImage
			// 
			this.LogoImage.InitialImage = null;
			this.LogoImage.Location = new System.Drawing.Point(3, 3);
			this.LogoImage.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
			this.LogoImage.Name = "LogoImage";
			this.TopLayout.SetRowSpan(this.LogoImage, 3);
			this.LogoImage.Size = new System.Drawing.Size(48, 48);
			this.LogoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LogoImage.TabIndex = 3;
			this.LogoImage.TabStop = false;
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.CloseButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(392, 273);
			this.Controls.Add(this.TopLayout);
			this.Controls.Add(this.TabWidget);
			this.Controls.Add(this.CloseButton);
			this.MinimumSize = new System.Drawing.Size(400, 280);
			this.Name = "AboutDialog";
			this.Text = "A propos";
			this.Title = "A propos";
			this.TabWidget.ResumeLayout(false);
			this.AboutTab.ResumeLayout(false);
			this.AboutLayout.ResumeLayout(false);
			this.AboutLayout.PerformLayout();
			this.AuthorsTab.ResumeLayout(false);
			this.CreditsTab.ResumeLayout(false);
			this.TranslatorsTab.ResumeLayout(false);
			this.TopLayout.ResumeLayout(false);
			this.TopLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
