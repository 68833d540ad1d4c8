using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using MiniFramework;
using MiniFramework.Gui;
using MiniFramework.Windows.Gui;
using Xunit;
using ZalreNia.Crypt;

namespace Tests
{
    public class ZalreNiaTests
    {
        private sealed class RecordingApplication : IGuiApplication
        {
            public bool Restarted { get; private set; }
            public CultureInfo Culture { get; set; }
            public ApplicationSettingsBase Settings { get; set; }
            public string ProductName { get { return "ZalreNia Crypt"; } }
            public Version ProductVersion { get { return new Version(1, 0); } }
            public void Restart() { Restarted = true; }
        }

        [Fact]
        public void EncodeGivesTheFixedResultOfEachFamily()
        {
            Assert.Equal("8b1a9953c4611296a827abf8c47804d7", Program.Encode("Hello", EncodeMethod.Md5));
            Assert.Equal("4157704578", Program.Encode("Hello", EncodeMethod.Crc32));
            Assert.Equal("SGVsbG8=", Program.Encode("Hello", EncodeMethod.Base64));
            Assert.Equal("Hello Big World", Program.Encode("hello big World", EncodeMethod.TitleCase));
            Assert.Equal("a &lt;&#233;&gt; &amp; &quot;&#128512;&quot;", Program.Encode("a <é> & \"\U0001F600\"", EncodeMethod.Html));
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

            var text = new string('A', 60);
            var random = Program.Encode(text, EncodeMethod.RandomAscii);
            Assert.Matches("^(A|&#65;)+$", random);
            Assert.Contains("&#65;", random);
            Assert.Equal(text, System.Net.WebUtility.HtmlDecode(random));

            Assert.Matches("^[./0-9A-Za-z]{13}$", Program.Encode("Hello", EncodeMethod.UnixCrypt));
        }

        [Fact]
        public void EncodeMarksAnUnknownMethod()
        {
            Assert.Equal("[Unknown encode method]", Program.Encode("Hello", (EncodeMethod)99));
        }

        [Fact]
        public void ChoosingALanguageStoresItInTheSettingsAndRestarts()
        {
            var settings = new Settings();
            var application = new RecordingApplication { Culture = CultureInfo.GetCultureInfo("en-US"), Settings = settings };
            Global.Application = application;

            using (var window = new MainWindow(application))
            {
                var menu = window.MainMenuStrip.Items.OfType<CultureSelectorMenu>().Single();
                Assert.Equal(new[] { "en-US", "fr-FR" }, menu.Selector.Cultures.Select(x => x.Name));

                menu.Selector.SelectedCulture = CultureInfo.GetCultureInfo("fr-FR");
            }

            Assert.Equal("fr-FR", settings.Culture.Name);
            Assert.True(application.Restarted);
        }
    }
}
