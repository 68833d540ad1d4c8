/*
 * Starts the GUI application and supplies the string transformation behind each EncodeMethod. Main
 * loads the user settings, applies their saved culture and runs the application, whose main window
 * is built once it starts. Encode turns text into bytes for the hash and cipher cases, and works
 * on the string itself for the case, markup and crypt cases. Restart writes the current culture
 * back into those settings, so the next run of Main starts with it.
 */
using System;
using System.IO;
using System.Globalization;
using System.Security.Cryptography;
using System.Web;
using System.Text;
using MiniFramework;
using MiniFramework.Gui;
using MiniFramework.Reflection;
using MiniFramework.Security.Cryptography;
using MiniFramework.Text;
using MiniFramework.Web;
using Mono.Security.Cryptography;
using DigiWar.Security.Cryptography;

namespace ZalreNia.Crypt
{
    public static class Program
    {
        #region Fields

        /// <summary>
        /// Every RandomAsciiEncode call shares this instance, so successive calls continue one
        /// sequence instead of reseeding.
        /// </summary>
        private static readonly Random random = new Random();

        #endregion

        #region Methods

        [STAThread]
        public static int Main()
        {
            var settings = new Settings();
            var application = new MiniFramework.Windows.Gui.Application { Settings = settings };
            // The culture comes from user settings, which Restart fills before restarting, so a
            // changed language carries over into the next run.
            application.Culture = settings.Culture;
            // The window is made in Startup, after the application's own Initialize, which must
            // run before any window exists.
            application.Startup += (sender, e) => application.MainWindow = new MainWindow(application);
            return application.Run();
        }

        public static string Encode(string value, EncodeMethod method)
        {
            // Encoding.Default decides which bytes the hashes and ciphers see, so non-ASCII input
            // can hash differently on different platforms; a null value throws here before any
            // case runs.
            byte[] bytes = Encoding.Default.GetBytes(value);

            switch (method)
            {
                case EncodeMethod.Base64:
                    return Convert.ToBase64String(bytes);
                case EncodeMethod.Crc32:
                    return HashUtility.ComputeCrc32(bytes).ToString(CultureInfo.InvariantCulture);
                case EncodeMethod.Des:
                    // DES.Create makes a new random key and IV on each call and none of them is
                    // kept, so the same text gives a different result every time; the TripleDes
                    // case works the same way.
                    using (var des = DES.Create())
                    using (var encryptor = des.CreateEncryptor())
                        return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                case EncodeMethod.Html:
                    return Html.EntitiesEncode(value);
                case EncodeMethod.LowerCase:
                    return value.ToLower(CultureInfo.CurrentCulture);
                case EncodeMethod.Md2:
                    return HexCodec.GetString(MD2.Create().ComputeHash(bytes));
                case EncodeMethod.Md4:
                    return HexCodec.GetString(MD4.Create().ComputeHash(bytes));
                case EncodeMethod.Md5:
                    return HashUtility.ComputeMd5(bytes);
                case EncodeMethod.RandomAscii:
                    return RandomAsciiEncode(value);
                case EncodeMethod.Sha1:
                    return HashUtility.ComputeSha1(bytes);
                case EncodeMethod.Sha224:
                    return HexCodec.GetString(SHA224.Create().ComputeHash(bytes));
                case EncodeMethod.Sha256:
                    return HashUtility.ComputeSha256(bytes);
                case EncodeMethod.Sha384:
                    return HashUtility.ComputeSha384(bytes);
                case EncodeMethod.Sha512:
                    return HashUtility.ComputeSha512(bytes);
                case EncodeMethod.TitleCase:
                    return value.CapitalizeWords();
                case EncodeMethod.TripleDes:
                    using (var tripleDes = TripleDES.Create())
                    using (var encryptor = tripleDes.CreateEncryptor())
                        return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                case EncodeMethod.UnixCrypt:
                    return UnixCrypt.Crypt(value);
                case EncodeMethod.UpperCase:
                    return value.ToUpper(CultureInfo.CurrentCulture);
                case EncodeMethod.Xml:
                    // HtmlAttributeEncode leaves > unescaped, so it is replaced afterwards; for
                    // example, a<b>c becomes a&lt;b&gt;c.
                    return HttpUtility.HtmlAttributeEncode(value).Replace(">", "&gt;");
                default:
                    // Reached only by integer values cast to EncodeMethod outside its members; the
                    // message is returned as text rather than thrown.
                    return "[Unknown encode method]";
            }
        }

        public static void Restart()
        {
            // Global.Application must be an IGuiApplication whose Settings is this program's
            // Settings, or the casts throw.
            IGuiApplication app = (IGuiApplication)Global.Application;
            ((Settings)app.Settings).Culture = app.Culture;
            app.Restart();
        }

        private static string RandomAsciiEncode(string value)
        {
            // Each character is kept with a chance of one in three, and otherwise written as a
            // decimal character reference; for "AB" one possible outcome is A&#66;, since B is 66.
            var result = new StringBuilder(value.Length);

            foreach (char chr in value)
            {
                if (random.Next(3) == 0) result.Append(chr);
                else result.Append(string.Format(CultureInfo.InvariantCulture, "&#{0};", (int)chr));
            }

            return result.ToString();
        }

        #endregion
    }
}
