using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework;
using MiniFramework.Windows.Drawing;

namespace MiniFramework.Windows.Gui
{
	/// <summary>
	/// Displays the available culture options in a dropdown style menu
	/// </summary>
	public class CultureSelectorMenu : ToolStripMenuItem
	{
		static readonly Catalog catalog = new Catalog (typeof (CultureSelector));
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CultureSelectorMenu"/> class.
		/// </summary>
		public CultureSelectorMenu ()
		{
			// A placeholder item so the dropdown has content and can open; Fill clears it on the
			// first opening.
			DropDownItems.Add (new ToolStripSeparator ());
			Selector = new CultureSelector ();
			this.Text = catalog.GetString ("$this.Text"); 
			this.DropDown.Opening += Fill;
		}
		
		/// <summary>
		/// Check/Uncheck the sender's item and uncheck the silblings
		/// </summary>
		void CheckItem (object sender, EventArgs e)
		{
			var menu = sender as ToolStripMenuItem;
		    // Clicking the already checked item changes nothing and keeps its state.
		    if (menu == null || menu.Checked) return;
		    
		    foreach (ToolStripMenuItem item in DropDownItems)  {
		        item.Checked = false;
		    }
		    
		    menu.Checked = true;
		    menu.Image = null;
		}
		
		/// <summary>
		/// Fills the <see cref="DropDown"/> with all the 'interface available' cultures  
		/// </summary>
		void Fill (object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The list is rebuilt on every opening, so it reflects the selector's current cultures
			// and selection.
			this.DropDownItems.Clear ();
			
			foreach (CultureInfo  culture in Selector.Cultures.OrderBy(x=>x.NativeName)) {
				var menuItem = new ToolStripMenuItem (culture.NativeName.Capitalize ()) 
                {
                    AutoToolTip = false,
                    Checked = culture.Equals (this.Selector.SelectedCulture),
                    Name = culture.Name} ;
				
				// A checked item shows its check mark instead of a flag; CheckItem clears the
				// image for the same reason.
				if (!menuItem.Checked)
				    menuItem.Image = IconFactory.GetCountryFlag (culture);
				menuItem.Click += CheckItem;
				// The culture is rebuilt from the item's Name, which holds culture.Name; this
				// handler runs after CheckItem because it was attached second.
				menuItem.Click += (item, args) => { Selector.SelectedCulture = CultureInfo.GetCultureInfo (menuItem.Name); };
				this.DropDownItems.Add (menuItem);
			}
		}
		
		/// <summary>
		/// The culture selector used to store the selected culture
		/// </summary>
		/// <value>The selector.</value>
		public CultureSelector Selector {get; private set;}
	}
}
