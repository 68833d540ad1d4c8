/*
 * Adds nothing of its own; inherits the close and new tab corner buttons.
 */
#region Using directives

using System.Windows.Forms;


#endregion

namespace MiniFramework.Windows.Gui
{
	/// <summary>Extends TabControl.</summary>
	public class WebBrowser : TabControl
	{
		/// <summary>
		/// The base constructor still wires the buttons and tooltips.
		/// </summary>
		public WebBrowser() { }
	}
}
