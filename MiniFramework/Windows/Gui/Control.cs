/*
 * Adapts a Windows Forms UserControl to IControl. Interface members are implemented explicitly and
 * forward to the inherited ones. Click and DoubleClick are redeclared as generic events and raised
 * before the base class raises its own.
 */
using System;
using System.Windows.Forms;
using MiniFramework;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Gui {
	public class Control : UserControl, IControl {

        #region ● Constructor

        public Control() : this(null) {
		}

        /// <summary>
        /// Assigning Parent adds this control to that parent's Controls; null leaves it unattached.
        /// </summary>
        public Control(System.Windows.Forms.Control parent) {
            Parent = parent;
        }

		#endregion

        #region ● Methods

        public void SetFocus() {
            Focus();
        }

		#endregion
            
        #region ● Events

        /// <summary>
        /// These hide the inherited events; code holding the object as a Forms Control subscribes
        /// to the inherited ones instead.
        /// </summary>
        public event EventHandler<EventArgs> Click;
        public event EventHandler<EventArgs> DoubleClick;

        /// <summary>
        /// Handlers of the hiding event run first, then base.OnClick raises the inherited Click.
        /// </summary>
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
	    /// The explicit implementation lets interface callers reach the inherited method without a
	    /// public member clash.
	    /// </summary>
	    void IControl.BringToFront() {
            BringToFront();
	    }

	    void IControl.Hide() {
	        Hide();
	    }

	    void IControl.Show() {
	        Show();
	    }

	    #endregion
        
        #region ● Properties

        bool IControl.Enabled {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>
        /// Read-only through the interface, though the Forms property itself is settable.
        /// </summary>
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
