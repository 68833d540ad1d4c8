/*
 * Tests of the encoding program: fixed outputs of the deterministic methods, the shape of the
 * random ones, the text for an unknown method, and the main window's language menu, About item and
 * Quit item. A recording application stands behind IGuiApplication so a language change can be
 * seen to restart without restarting. Menu items are found through the window's MainMenuStrip by
 * their texts, ampersands included, and clicked.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MiniFramework;
using MiniFramework.Gui;
using MiniFramework.Text;
using MiniFramework.Windows.Gui;
using Xunit;
using ZalreNia.Crypt;

namespace Tests
{
    public class ZalreNiaTests
    {
        /// <summary>
        /// Notes a restart instead of performing it; the product name and version are fixed values.
        /// </summary>
        private sealed class RecordingApplication : IGuiApplication
        {
            public bool Restarted { get; private set; }
            public CultureInfo Culture { get; set; }
            public ApplicationSettingsBase Settings { get; set; }
            public string ProductName { get { return "ZalreNia Crypt"; } }
            public Version ProductVersion { get { return new Version(1, 0); } }
            public void Restart() { Restarted = true; }
        }

        /// <summary>
        /// Single throws unless exactly one menu and one item match the given texts.
        /// </summary>
        private static ToolStripItem MenuItem(Form window, string menu, string item)
        {
            var dropDown = (ToolStripMenuItem)window.MainMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == menu);
            return dropDown.DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == item);
        }

        [Fact]
        public void EncodeGivesTheFixedResultOfEachFamily()
        {
            // Each deterministic method is checked against one known output for the same input.
            Assert.Equal("8b1a9953c4611296a827abf8c47804d7", Program.Encode("Hello", EncodeMethod.Md5));
            Assert.Equal("4157704578", Program.Encode("Hello", EncodeMethod.Crc32));
            Assert.Equal("SGVsbG8=", Program.Encode("Hello", EncodeMethod.Base64));
            Assert.Equal("Hello Big World", Program.Encode("hello big World", EncodeMethod.TitleCase));
            // Markup characters become named entities and others outside ASCII become decimal
            // references; the emoji becomes a single reference to its whole code point, not two
            // surrogates.
            Assert.Equal("a &lt;&#233;&gt; &amp; &quot;&#128512;&quot;", Program.Encode("a <é> & \"\U0001F600\"", EncodeMethod.Html));
            // Xml escapes the same markup characters.
            Assert.Equal("&lt;a href=&quot;x&quot;&gt;", Program.Encode("<a href=\"x\">", EncodeMethod.Xml));
        }

        [Fact]
        public void EncodeFollowsTheRulesOfTheRandomMethods()
        {
            foreach (var method in new[] { EncodeMethod.Des, EncodeMethod.TripleDes })
            {
                // Five bytes pad to one eight-byte block, under a new key each time.
                Assert.Equal(8, Convert.FromBase64String(Program.Encode("Hello", method)).Length);
                Assert.NotEqual(Program.Encode("Hello", method), Program.Encode("Hello", method));
            }

            // Each A may come out plain or as its reference, at least one must be a reference, and
            // decoding must give the text back.
            var text = new string('A', 60);
            var random = Program.Encode(text, EncodeMethod.RandomAscii);
            Assert.Matches("^(A|&#65;)+$", random);
            Assert.Contains("&#65;", random);
            Assert.Equal(text, System.Net.WebUtility.HtmlDecode(random));

            // Thirteen characters from the crypt alphabet: the two salt characters followed by the
            // hash.
            Assert.Matches("^[./0-9A-Za-z]{13}$", Program.Encode("Hello", EncodeMethod.UnixCrypt));
        }

        [Fact]
        public void EncodeMarksAnUnknownMethod()
        {
            // A value outside the enum gets this text instead of an exception.
            Assert.Equal("[Unknown encode method]", Program.Encode("Hello", (EncodeMethod)99));
        }

        [Fact]
        public void ChoosingALanguageStoresItInTheSettingsAndRestarts()
        {
            var settings = new Settings();
            var application = new RecordingApplication { Culture = CultureInfo.GetCultureInfo("en-US"), Settings = settings };
            // The recording application is made the global one before the window is built.
            Global.Application = application;

            using (var window = new MainWindow(application))
            {
                var menu = window.MainMenuStrip.Items.OfType<CultureSelectorMenu>().Single();
                // The menu lists the settings' supported languages in order.
                Assert.Equal(new[] { "en-US", "fr-FR" }, menu.Selector.Cultures.Select(x => x.Name));

                // The change handler must store the culture in the settings and call Restart.
                menu.Selector.SelectedCulture = CultureInfo.GetCultureInfo("fr-FR");
            }

            Assert.Equal("fr-FR", settings.Culture.Name);
            Assert.True(application.Restarted);
        }

        [Fact]
        public void AboutShowsTheAuthorsLicenseAndWebSiteOfTheSettings()
        {
            var settings = new Settings();
            string authors = null;
            License license = null;
            Uri webSite = null;

            // The library's application with this program's settings, as the window's cast
            // requires.
            using (var window = new MainWindow(new MiniFramework.Windows.Gui.Application { Settings = settings }))
            {
                // The dialog's values are captured, then Reject closes it so that Run returns.
                Dialogs.OnShown<AboutDialog>(dialog => { authors = dialog.Authors; license = dialog.License; webSite = dialog.WebSite; dialog.Reject(); });
                MenuItem(window, "&Help", "&About").PerformClick();
            }

            Assert.Equal(settings.Authors, authors);
            // The same object as the library's MIT license, not just an equal one.
            Assert.Same(Licenses.Mit, license);
            Assert.Equal(new Uri("https://zalrenia.example"), webSite);
        }

        [Fact]
        public void QuitSavesTheSettings()
        {
            int saves = 0;
            var settings = new Settings();
            // Counts the saves and stops them short of the settings provider.
            settings.SettingsSaving += (sender, e) => { saves++; e.Cancel = true; };

            // Quit from the File menu must save once; the handler above stops the actual write.
            using (var window = new MainWindow(new MiniFramework.Windows.Gui.Application { Settings = settings }))
                MenuItem(window, "&File", "&Quit").PerformClick();

            Assert.Equal(1, saves);
            // Takes the quit message that Quit posted, so the next test's message loop runs.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
