/*
 * Shows a license's text in a read-only, monospaced rich text box with a single close button. The
 * constructor builds the controls through InitializeComponent, then wires the button to Reject and
 * link clicks in the box to OnLinkClicked. It also relabels the button with the text and image of
 * the Cancel standard action. Setting License formats the license's short name and text into the
 * box through a catalog template.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework.Text;

namespace MiniFramework.Windows.Gui
{
    /// <summary>
    /// Boîte de dialogue affichant le texte d'une licence.
    /// </summary>
    public class LicenseDialog : Dialog
    {
        private static readonly Catalog catalog = new Catalog("LicenseDialog", typeof(Global).Assembly);
        private License license;
        private System.ComponentModel.IContainer components;
        private Button CloseButton;
        private RichTextBox LicenseEdit;

        public LicenseDialog() : this(null)
        {
        }

        public LicenseDialog(Form owner) : base(owner)
        {
            this.InitializeComponent();
            // The close button is also AcceptButton and CancelButton, so Enter and Escape click it
            // too and likewise end in Reject.
            this.CloseButton.Click += (sender, e) => this.Reject();
            this.LicenseEdit.LinkClicked += this.OnLinkClicked;

            this.Title = catalog.GetString("$this.Title");

            Action action = new Action(StandardAction.Cancel);
            this.CloseButton.Image = action.Image;
            this.CloseButton.Text = action.Text;
            // Set after InitializeComponent so the monospaced family at the default system size
            // replaces the designer font.
            this.LicenseEdit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, System.Drawing.SystemFonts.DefaultFont.Size);
        }

        public License License
        {
            get {return this.license;}
            set
            {
                this.license = value;
                // A null license clears the box; otherwise the catalog template receives ShortName
                // as argument 0 and Text as argument 1.
                this.LicenseEdit.Text = (value != null) ?
                    String.Format(CultureInfo.CurrentCulture, catalog.GetString("LicenseEdit.Text"), value.ShortName, value.Text) :
                    String.Empty;
            }
        }

        public bool WordWrap
        {
            get {return this.LicenseEdit.WordWrap;}
            set {this.LicenseEdit.WordWrap = value;}
        }

        private void OnLinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((Regex.IsMatch(e.LinkText, "^(http|ftp)s?://", RegexOptions.IgnoreCase)) ?
                e.LinkText : "http://" + e.LinkText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CloseButton = new Button();
            this.LicenseEdit = new RichTextBox();
            this.SuspendLayout();

            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.AutoSize = true;
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CloseButton.Location = new System.Drawing.Point(491, 286);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(90, 26);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "&Fermer";
            this.CloseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.CloseButton.UseVisualStyleBackColor = true;

            this.LicenseEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LicenseEdit.BackColor = System.Drawing.SystemColors.Window;
            this.LicenseEdit.Location = new System.Drawing.Point(11, 11);
            this.LicenseEdit.Name = "LicenseEdit";
            this.LicenseEdit.ReadOnly = true;
            this.LicenseEdit.Size = new System.Drawing.Size(570, 269);
            this.LicenseEdit.TabIndex = 1;
            this.LicenseEdit.WordWrap = false;

            this.AcceptButton = this.CloseButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(592, 323);
            this.Controls.Add(this.LicenseEdit);
            this.Controls.Add(this.CloseButton);
            this.MinimumSize = new System.Drawing.Size(200, 150);
            this.Name = "LicenseBox";
            this.Padding = new Padding(8);
            this.Text = "Accord de licence";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
