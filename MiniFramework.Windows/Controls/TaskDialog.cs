using System.Windows;

namespace MiniFramework.Windows.Controls
{
    public static class TaskDialog
    {
        /// <summary>
        /// Shows a message box whose text is the main instruction, followed by the content, if any.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string text, string title, string content, MessageBoxButton button, MessageBoxImage image)
        {
            var message = string.IsNullOrEmpty(content) ? text : text + "\n\n" + content;
            return owner != null ? MessageBox.Show(owner, message, title, button, image) : MessageBox.Show(message, title, button, image);
        }
    }
}
