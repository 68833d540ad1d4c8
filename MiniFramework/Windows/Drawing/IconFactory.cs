using System.Drawing;
using System.Globalization;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Drawing
{
    /// <summary>
    /// Gives the framework's icons and country flags. The art is missing: every image is a blank
    /// placeholder of the asked size.
    /// </summary>
    public static class IconFactory
    {
        public static Image GetIcon(string name)
        {
            return GetIcon(name, 16);
        }

        public static Image GetIcon(string name, int size)
        {
            return new Bitmap(size, size);
        }

        public static Image GetIcon(StandardAction action)
        {
            return GetIcon(action.ToString());
        }

        /// <summary>
        /// The flag of the culture's country; null for a culture that names no country.
        /// </summary>
        public static Image GetCountryFlag(CultureInfo culture)
        {
            var parts = culture.Name.Split('-');
            return parts.Length > 1 ? GetCountryFlag(parts[parts.Length - 1]) : null;
        }

        /// <summary>
        /// The flag of a two-letter country code; null for any other code, such as "com".
        /// </summary>
        public static Image GetCountryFlag(string code)
        {
            return code.Length == 2 ? GetIcon("Flag." + code) : null;
        }
    }
}
