#region Using directives

using System;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace MiniFramework.Windows.Gui
{
	/// <summary>Extends TabControl with a close tab and new tab button.</summary>
	public class TabControl : System.Windows.Forms.TabControl
	{
		Button closeTabButton = (Button) new Action(MiniFramework.Gui.StandardAction.Close) { ShowCornerButton = true };
		Button newTabButton = (Button) new Action(MiniFramework.Gui.StandardAction.New) { ShowCornerButton = true };

		public TabControl()
		{
			// Recomputed on every add and remove, so the close button stays disabled while one tab
			// or none is left and closing cannot empty the control. The removed page may still be
			// counted when its event is raised, so it is left out.
			ControlAdded   += (sender, e) => closeTabButton.Enabled = TabCount > 1;
			ControlRemoved += (sender, e) => closeTabButton.Enabled = TabPages.Cast<TabPage>().Count(page => page != e.Control) > 1;

			closeTabButton.Click += (sender, e) => CloseCurrentTab();
			// The new tab is added and selected before subscribers are notified, so handlers can
			// fill in the selected page.
			newTabButton  .Click += (sender, e) => { OpenNewTab(); OnNewTabButtonClick(EventArgs.Empty); };

			// The buttons stand in the parent, in front, over the top-right corner of the tab strip.
			ParentChanged   += (sender, e) => { if (Parent != null) { Parent.Controls.Add(newTabButton); Parent.Controls.Add(closeTabButton); PlaceCornerButtons(); } };
			LocationChanged += (sender, e) => PlaceCornerButtons();
			SizeChanged     += (sender, e) => PlaceCornerButtons();

			// Starts disabled because the control has no tabs yet.
			closeTabButton.Enabled = false;
			var toolTip = new ToolTip() { ShowAlways = true };
			toolTip.SetToolTip(closeTabButton, catalog.GetString("CloseTabButton.ToolTip"));
			toolTip.SetToolTip(newTabButton,   catalog.GetString("NewTabButton.ToolTip"));
		}

		static readonly Globalization.Catalog catalog = new MiniFramework.Globalization.Catalog("TabControl", typeof(Global).Assembly);

		/// <summary>Occurs when the new tab button is clicked.</summary>
		public event EventHandler<EventArgs> NewTabButtonClick;

		/// <summary>Gets or sets a value indicating whether to display the close tab and new tab buttons.</summary>
		public bool ShowCornerButtons
		{
			get { return closeTabButton.Visible && newTabButton.Visible; }
			
			set
			{
				closeTabButton.Visible  = value;
				newTabButton.Visible    = value;
			}
		}

		/// <summary>Closes the current tab.</summary>
		public void CloseCurrentTab()
		{
			// With no tabs SelectedIndex is -1 and RemoveAt throws.
			TabPages.RemoveAt(SelectedIndex);
		}

		/// <summary>Opens a new tab.</summary>
		public void OpenNewTab()
		{
			OpenNewTab(true);
		}

		/// <summary>Opens a new tab.</summary>
		public void OpenNewTab(bool activate)
		{
			// The page gets an empty title.
			TabPages.Add(string.Empty);
			
			if (activate)
				SelectedIndex = TabCount - 1;
		}

		void PlaceCornerButtons()
		{
			closeTabButton.Location = new System.Drawing.Point(Right - closeTabButton.Width, Top);
			newTabButton.Location   = new System.Drawing.Point(closeTabButton.Left - newTabButton.Width, Top);
			closeTabButton.BringToFront();
			newTabButton.BringToFront();
		}

		/// <summary>Fires the <see cref="NewTabButtonClick"/> event.</summary>
		protected virtual void OnNewTabButtonClick(EventArgs e)
		{
			// Copied to a local so a handler unsubscribing between the check and the call cannot
			// cause a null invocation.
			var handler = NewTabButtonClick;
			
			if (handler != null)
				handler(this, e);
		}
	}
}
