using MiniFramework.Globalization;
using MiniFramework.Gui;

namespace MiniFramework
{
    /// <summary>
    /// Process-wide state shared by every part of the framework.
    /// </summary>
    public static class Global
    {
        private static readonly Catalog catalog = new Catalog(typeof(Global));

        /// <summary>
        /// The running application, registered by the first one that runs.
        /// </summary>
        public static IApplication Application { get; set; }

        /// <summary>
        /// The framework's own strings, such as exception messages.
        /// </summary>
        public static Catalog Catalog
        {
            get { return catalog; }
        }
    }
}
