/*
 * List entry for the owner-drawn combo box that adds an optional image and a separator flag to the
 * base list item. Separators report empty text.
 */
using System.Drawing;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Gui
{
    public class ComboBoxItem : ListControlItem
    {
        public ComboBoxItem() : this(string.Empty)
        {
        }

        public ComboBoxItem(string text) : base(text)
        {
        }

        public Image Image
        {
            get;
            set;
        }

        public bool IsSeparator
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Returning empty text for separators means nothing is measured or shown as their
            // text.
            return IsSeparator ? string.Empty : base.ToString();
        }

        /// <summary>
        /// The same shared instance is returned on every access.
        /// </summary>
        public static ComboBoxItem Separator
        {
            get { return separator; }
        }

        private static readonly ComboBoxItem separator = new ComboBoxItem()
        {
            IsSeparator = true
        };
    }
}
