using System.Globalization;
using System.Text;

namespace MiniFramework
{
    public static class StringExtensions
    {
        /// <summary>
        /// Upper-cases the first character in the current culture; "français" gives "Français".
        /// </summary>
        public static string Capitalize(this string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            return char.ToUpper(value[0], CultureInfo.CurrentCulture) + value.Substring(1);
        }

        /// <summary>
        /// Upper-cases the first character of every word, a word following a white space; the
        /// other characters stay as they are.
        /// </summary>
        public static string CapitalizeWords(this string value)
        {
            var result = new StringBuilder(value);

            for (int i = 0; i < result.Length; i++)
            {
                if (i == 0 || char.IsWhiteSpace(result[i - 1]))
                    result[i] = char.ToUpper(result[i], CultureInfo.CurrentCulture);
            }

            return result.ToString();
        }

        /// <summary>
        /// Removes the mnemonic ampersands of a menu or button text; "&amp;&amp;" stands for one
        /// literal ampersand, so "&amp;Save &amp;&amp; quit" gives "Save &amp; quit".
        /// </summary>
        public static string StripAmpersands(this string value)
        {
            var result = new StringBuilder(value.Length);

            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '&' && ++i == value.Length) break;
                result.Append(value[i]);
            }

            return result.ToString();
        }
    }
}
