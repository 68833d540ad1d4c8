using System.Drawing;
using System.Windows.Forms;
using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework.Windows.Drawing;

namespace MiniFramework.Windows.Gui
{
    /// <summary>
    /// A standard action with its localized text and its icon, ready to become a button.
    /// </summary>
    public class Action
    {
        private static readonly Catalog catalog = new Catalog(typeof(Action));
        private readonly StandardAction action;

        public Action(StandardAction action)
        {
            this.action = action;
        }

        public Image Image
        {
            get { return IconFactory.GetIcon(action); }
        }

        /// <summary>
        /// Whether the button made from this action is a small icon-only button, such as those in
        /// a tab control's corner.
        /// </summary>
        public bool ShowCornerButton { get; set; }

        public string Text
        {
            get { return catalog.GetString(action + ".Text"); }
        }

        public static explicit operator Button(Action action)
        {
            var button = new Button { Image = action.Image, UseVisualStyleBackColor = true };

            if (action.ShowCornerButton)
            {
                button.Size = new Size(22, 22);
            }
            else
            {
                button.AutoSize = true;
                button.Text = action.Text;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }

            return button;
        }
    }
}
