using System.Globalization;
using System.Text;

namespace MiniFramework.Web
{
    public static class Html
    {
        /// <summary>
        /// Replaces the markup characters by their named entities and every character outside
        /// ASCII by a decimal character reference: "&lt;é&gt;" gives "&amp;lt;&amp;#233;&amp;gt;".
        /// </summary>
        public static string EntitiesEncode(string value)
        {
            var result = new StringBuilder(value.Length);

            for (int i = 0; i < value.Length; i++)
            {
                char chr = value[i];

                if (chr == '&') result.Append("&amp;");
                else if (chr == '<') result.Append("&lt;");
                else if (chr == '>') result.Append("&gt;");
                else if (chr == '"') result.Append("&quot;");
                else if (chr < 128) result.Append(chr);
                else
                {
                    // A surrogate pair is one character, with one reference.
                    int code = char.ConvertToUtf32(value, i);
                    if (code > 0xFFFF) i++;
                    result.AppendFormat(CultureInfo.InvariantCulture, "&#{0};", code);
                }
            }

            return result.ToString();
        }
    }
}
