/*
 * Adapts a Windows Forms Form to IWindow. The constructor sets right-to-left layout from the
 * current UI culture. Given an owner, it copies the owner's font and icon and centers over it;
 * without one, it centers on screen. Full screen is a borderless maximize, and Restore puts a
 * sizable border back. Click events and explicit interface members work as in the matching control
 * adapter.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MiniFramework;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Gui {
	public class Window : Form, IWindow {

        #region ● Constructor

        public Window() : this(null) {
		}

        public Window(System.Windows.Forms.Form owner) {
            // The culture is checked once at construction; a window created earlier keeps its
            // layout if the culture changes later.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            else {
                RightToLeft = RightToLeft.No;
                RightToLeftLayout = false;
            }

            if (owner == null) {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else {
                // Font and icon are copied once, so later changes to the owner do not carry over.
                Font = owner.Font;
                Icon = owner.Icon;
                Owner = owner;
                StartPosition = FormStartPosition.CenterParent;
            }
        }

		#endregion

        #region ● Methods

        public void SetFocus() {
            Focus();
        }

        /// <summary>
        /// Hides Form.Show, so only calls made through this type show the window with its Owner.
        /// When Owner is null, the window is shown unowned.
        /// </summary>
        public new void Show() {
            Show(Owner);
        }

        public void Maximize() {
            WindowState = FormWindowState.Maximized;
        }

        public void Minimize() {
            WindowState = FormWindowState.Minimized;
        }

        public void Restore() {
            WindowState = FormWindowState.Normal;

            // Only a borderless window gets a border back, and it is always Sizable. For example,
            // a FixedDialog window that went full screen comes back Sizable.
            if (FormBorderStyle == FormBorderStyle.None) {
                FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        public void SetFullScreen() {
            // The border is removed before maximizing, so the maximized bounds are computed for a
            // frameless window.
            FormBorderStyle = FormBorderStyle.None;
            Maximize();
        }

		#endregion
            
        #region ● Events

        public event EventHandler<EventArgs> Click;
        public event EventHandler<EventArgs> DoubleClick;

        protected override void OnClick(EventArgs e) {
            var eventHandler = Click;

            if (eventHandler != null) {
                eventHandler(this, e);
            }

            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e) {
            var eventHandler = DoubleClick;

            if (eventHandler != null) {
                eventHandler(this, e);
            }

            base.OnDoubleClick(e);
        }

		#endregion

        #region IControl

        /// <summary>
        /// IWindow members are implemented explicitly and forward to the inherited Form methods.
        /// </summary>
        void IWindow.Activate() {
            Activate();
        }

        void IWindow.Close() {
            Close();
        }

        void IControl.BringToFront() {
            BringToFront();
        }


        void IControl.Hide() {
            Hide();
        }

        #endregion

        #region ● Properties

        /// <summary>
        /// Maps to the caption text; Application.Run fills it with the product name when it is
        /// empty.
        /// </summary>
        public string Title {
            get { return Text; }
            set { Text = value; }
        }

        bool IControl.Enabled {
            get { return Enabled; }
            set { Enabled = value; }
        }

        int IControl.Height {
            get { return Height; }
        }

        string IControl.Name {
            get { return Name; }
            set { Name = value; }
        }

        bool IControl.Visible {
            get { return Visible; }
            set { Visible = value; }
        }

        bool IControl.UseWaitCursor {
            get { return UseWaitCursor; }
            set { UseWaitCursor = value; }
        }

        int IControl.Width {
            get { return Width; }
        }

        #endregion
	}
}
