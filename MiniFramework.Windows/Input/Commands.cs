using System.Windows.Input;

namespace MiniFramework.Windows.Input
{
    /// <summary>
    /// The commands that programs share beside WPF's own; each Name is the word of its property.
    /// </summary>
    public static class Commands
    {
        private static readonly RoutedUICommand about = new RoutedUICommand("_About", "About", typeof(Commands));
        private static readonly RoutedUICommand openUrl = new RoutedUICommand("_Online Support", "OpenUrl", typeof(Commands));
        private static readonly RoutedUICommand showHide = new RoutedUICommand("_Show or Hide", "ShowHide", typeof(Commands));

        public static RoutedUICommand About
        {
            get { return about; }
        }

        /// <summary>
        /// Opens the Uri given as the command's parameter.
        /// </summary>
        public static RoutedUICommand OpenUrl
        {
            get { return openUrl; }
        }

        /// <summary>
        /// Shows or hides the element named by the command's parameter.
        /// </summary>
        public static RoutedUICommand ShowHide
        {
            get { return showHide; }
        }
    }
}
