/*
 * Modal message box with an optional icon, a text label and a right-aligned row of buttons, each
 * mapped to an integer result. Every AddButton overload ends in AddButton(Button, int), which
 * hooks Click to store its result and close the form, then rebuilds the button row. The static
 * ShowError, ShowInformation and ShowWarning chains fill in a catalog title and the Ok default,
 * then call RunDialog. RunDialog creates the dialog, adds one button per StandardAction, runs it
 * and casts the stored result back to StandardAction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework.Windows.Drawing;

namespace MiniFramework.Windows.Gui
{
    /// <summary>
    /// Message dialog with custom actions.
    /// </summary>
    public class MessageDialog : Dialog
    {
        private static readonly Catalog catalog = new Catalog("MessageDialog", typeof(Global).Assembly);
        /// <summary>
        /// Buttons in the order they were added; the button row is rebuilt from this list on every
        /// addition.
        /// </summary>
        private List<Button> actions;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel MessageLayout;
        private Label Separator;
        private FlowLayoutPanel ButtonsLayout;
        private PictureBox IconImage;
        private Label MessageLabel;

        public MessageDialog() : this(null)
        {
        }

        public MessageDialog(Form owner) : base(owner)
        {
            this.InitializeComponent();
            this.actions = new List<Button>();
            // Hides the icon box until an image is assigned.
            this.Image = null;
        }

        public Button DefaultButton
        {
            // AcceptButton may hold any IButtonControl; a non-Button value reads back as null.
            get {return (this.AcceptButton as Button);}
            set {this.AcceptButton = value;}
        }

        public Image Image
        {
            get {return this.IconImage.Image;}
            set
            {
                this.IconImage.Image = value;
                this.IconImage.Visible = (value != null);
            }
        }

        public string Message
        {
            get {return this.MessageLabel.Text;}
            set
            {
                // The width is read before the text changes so the form can grow or shrink by the
                // label's change: old width 199 and new preferred width 350 give Width += 151.
                int oldWidth = this.MessageLabel.Width;
                this.MessageLabel.Text = value;
                this.Width += (this.MessageLabel.PreferredWidth - oldWidth);
            }
        }

        public Button AddButton(StandardAction action)
        {
            Action act = new Action(action);
            // The enum value becomes the button's integer result, which is what lets RunDialog
            // cast Run's result back to StandardAction.
            return this.AddButton(act.Text, (int) action, act.Image);
        }

        public void AddButton(Button button, int result)
        {
            if (button == null)
                throw new ArgumentNullException("button");

            // The result is captured per call, so each button closes the dialog with its own
            // value.
            button.Click += (sender, e) => {
                this.Result = result;
                this.Close();
            };

            this.actions.Add(button);

            // Recrée le conteneur des boutons :
            this.ButtonsLayout.Controls.Clear();
            // Adding from last to first into a right-to-left flow puts the newest button
            // rightmost: with A then B, B is placed at the right and A to its left, so buttons
            // read left to right in the order they were added.
            for (int i = this.actions.Count - 1; i >= 0; i--)
                this.ButtonsLayout.Controls.Add(this.actions[i]);
        }

        public Button AddButton(string text, int result)
        {
            return this.AddButton(text, result, null);
        }

        public Button AddButton(string text, int result, Image icon)
        {
            // TabIndex takes the count before this button is added, so buttons get 0, 1, 2 in the
            // order they are added.
            Button button = new Button() {
                AutoSize = true, Image = icon, ImageAlign = ContentAlignment.MiddleRight,
                Margin = new Padding(8, 0, 0, 0), Padding = new Padding(8, 0, 8, 0),
                Size = new Size(10, 26), TabIndex = this.ButtonsLayout.Controls.Count, Text = text,
                TextImageRelation = TextImageRelation.ImageBeforeText, UseVisualStyleBackColor = true
            };

            this.AddButton(button, result);
            return button;
        }

        public static StandardAction ShowError(Form owner, string message)
        {
            return MessageDialog.ShowError(owner, message, null);
        }

        public static StandardAction ShowError(Form owner, string message, string title)
        {
            return MessageDialog.ShowError(owner, message, title, null);
        }

        public static StandardAction ShowError(Form owner, string message, string title, IList<StandardAction> actions)
        {
            return MessageDialog.ShowError(owner, message, title, actions, StandardAction.Ok);
        }

        public static StandardAction ShowError(Form owner, string message, string title, IList<StandardAction> actions, StandardAction defaultAction)
        {
            // A null title falls back to the catalog's error title; the 64-pixel icon matches the
            // 64 by 64 picture box.
            if (title == null)
                title = catalog.GetString("Title.Error");

            return MessageDialog.RunDialog(owner, message, title, actions, IconFactory.GetIcon("Error", 64), defaultAction);
        }

        public static StandardAction ShowInformation(Form owner, string message)
        {
            return MessageDialog.ShowInformation(owner, message, null);
        }

        public static StandardAction ShowInformation(Form owner, string message, string title)
        {
            return MessageDialog.ShowInformation(owner, message, title, null);
        }

        public static StandardAction ShowInformation(Form owner, string message, string title, IList<StandardAction> actions)
        {
            return MessageDialog.ShowInformation(owner, message, title, actions, StandardAction.Ok);
        }

        public static StandardAction ShowInformation(Form owner, string message, string title, IList<StandardAction> actions, StandardAction defaultAction)
        {
            if (title == null)
                title = catalog.GetString("Title.Information");

            return MessageDialog.RunDialog(owner, message, title, actions, IconFactory.GetIcon("Information", 64), defaultAction);
        }

        public static StandardAction ShowWarning(Form owner, string message)
        {
            return MessageDialog.ShowWarning(owner, message, null);
        }

        public static StandardAction ShowWarning(Form owner, string message, string title)
        {
            return MessageDialog.ShowWarning(owner, message, title, null);
        }

        public static StandardAction ShowWarning(Form owner, string message, string title, IList<StandardAction> actions)
        {
            return MessageDialog.ShowWarning(owner, message, title, actions, StandardAction.Ok);
        }

        public static StandardAction ShowWarning(Form owner, string message, string title, IList<StandardAction> actions, StandardAction defaultAction)
        {
            if (title == null)
                title = catalog.GetString("Title.Warning");

            return MessageDialog.RunDialog(owner, message, title, actions, IconFactory.GetIcon("Warning", 64), defaultAction);
        }

        private static StandardAction RunDialog(Form owner, string message, string title, IList<StandardAction> actions, Image image, StandardAction defaultAction)
        {
            using (MessageDialog dialog = new MessageDialog(owner)) {
                dialog.Image = image;
                dialog.Message = message;
                dialog.Title = title;

                // No actions, or an empty list, yields a single Cancel button.
                if (actions == null || actions.Count == 0)
                    actions = new [] {StandardAction.Cancel};

                foreach (StandardAction action in actions) {
                    Button button = dialog.AddButton(action);

                    // Only an action equal to defaultAction becomes the default button, so when no
                    // list is given the Ok default matches nothing and the lone Cancel button is
                    // not made default.
                    if (action.Equals(defaultAction))
                        dialog.DefaultButton = button;
                }

                // The using block disposes the dialog after Run returns the result stored by the
                // clicked button.
                return (StandardAction) dialog.Run();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MessageLayout = new TableLayoutPanel();
            this.IconImage = new PictureBox();
            this.MessageLabel = new Label();
            this.Separator = new Label();
            this.ButtonsLayout = new FlowLayoutPanel();
            this.MessageLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.IconImage).BeginInit();
            this.SuspendLayout();

            this.MessageLayout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.MessageLayout.ColumnCount = 2;
            this.MessageLayout.ColumnStyles.Add(new ColumnStyle());
            this.MessageLayout.ColumnStyles.Add(new ColumnStyle());
            this.MessageLayout.Controls.Add(this.IconImage, 0, 0);
            this.MessageLayout.Controls.Add(this.MessageLabel, 1, 0);
            this.MessageLayout.Location = new Point(11, 11);
            this.MessageLayout.Name = "MessageLayout";
            this.MessageLayout.RowCount = 1;
            this.MessageLayout.RowStyles.Add(new RowStyle());
            this.MessageLayout.Size = new Size(271, 64);
            this.MessageLayout.TabIndex = 0;

            this.IconImage.InitialImage = null;
            this.IconImage.Location = new Point(0, 0);
            this.IconImage.Margin = new Padding(0, 0, 8, 0);
            this.IconImage.Name = "IconImage";
            this.IconImage.Size = new Size(64, 64);
            this.IconImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.IconImage.TabIndex = 0;
            this.IconImage.TabStop = false;

            this.MessageLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new Point(72, 25);
            this.MessageLabel.Margin = new Padding(0);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new Size(199, 13);
            this.MessageLabel.TabIndex = 1;

            this.Separator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Separator.BorderStyle = BorderStyle.Fixed3D;
            this.Separator.Location = new Point(11, 86);
            this.Separator.Margin = new Padding(3, 8, 3, 8);
            this.Separator.Name = "Separator";
            this.Separator.Size = new Size(271, 2);
            this.Separator.TabIndex = 1;

            this.ButtonsLayout.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ButtonsLayout.FlowDirection = FlowDirection.RightToLeft;
            this.ButtonsLayout.Location = new Point(11, 98);
            this.ButtonsLayout.Name = "ButtonsLayout";
            this.ButtonsLayout.Size = new Size(271, 26);
            this.ButtonsLayout.TabIndex = 2;
            this.ButtonsLayout.WrapContents = false;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(294, 135);
            this.Controls.Add(this.ButtonsLayout);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.MessageLayout);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(200, 160);
            this.Name = "MessageDialog";
            this.Padding = new Padding(8);
            this.MessageLayout.ResumeLayout(false);
            this.MessageLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.IconImage).EndInit();
            this.ResumeLayout(false);
        }
    }
}
