using System.Windows.Forms;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Gui
{
    /// <summary>
    /// A modal window that ends with a result code.
    /// </summary>
    public class Dialog : Window
    {
        public Dialog(Form owner) : base(owner)
        {
        }

        /// <summary>
        /// The code the dialog ended with; a StandardAction value for the dialogs of this library.
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// Shows the dialog modally and returns its result once it is closed.
        /// </summary>
        public int Run()
        {
            ShowDialog();
            return Result;
        }

        /// <summary>
        /// Closes the dialog with the Cancel result.
        /// </summary>
        public void Reject()
        {
            Result = (int)StandardAction.Cancel;
            Close();
        }
    }
}
