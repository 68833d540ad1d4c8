/*
 * xUnit tests of the framework's Windows Forms layer: message and About dialogs, the culture
 * selector, mnemonic stripping, the combo box, control events, the WHOIS control, the tab
 * control's corner buttons and quitting. Dialogs are answered through the helpers that act on them
 * once shown, and WHOIS lookups run against a local server process. Parallel runs are turned off
 * for the assembly, since the tests share the open forms, the Idle event, the thread culture and
 * the server port.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiniFramework;
using MiniFramework.Globalization;
using MiniFramework.Gui;
using MiniFramework.Windows.Gui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class MiniFrameworkTests
    {
        /// <summary>
        /// An empty settings class, used only for its SettingsSaving event.
        /// </summary>
        private sealed class NoSettings : ApplicationSettingsBase { }

        /// <summary>
        /// The click is armed before show is called, since show blocks until the dialog closes; the
        /// result is whatever show returns.
        /// </summary>
        private static StandardAction ClickOnShow(StandardAction action, Func<StandardAction> show)
        {
            Dialogs.OnShown<MessageDialog>(dialog => Dialogs.Click(dialog, action));
            return show();
        }

        [Fact]
        public void MessageDialogReturnsTheClickedActionAndFallsBackOnCancel()
        {
            var actions = new[] { StandardAction.Ok, StandardAction.Cancel, StandardAction.Help };

            // Each clicked action must come back as the result; the warning is shown with no
            // action list and clicking Cancel on it must return Cancel.
            Assert.Equal(StandardAction.Help, ClickOnShow(StandardAction.Help, () => MessageDialog.ShowError(null, "error", null, actions)));
            Assert.Equal(StandardAction.Ok, ClickOnShow(StandardAction.Ok, () => MessageDialog.ShowInformation(null, "information", "title", actions)));
            Assert.Equal(StandardAction.Cancel, ClickOnShow(StandardAction.Cancel, () => MessageDialog.ShowWarning(null, "warning")));
        }

        [Fact]
        public void AboutDialogShowsTheTabsInOrderAndRemovesThemWhenNull()
        {
            using (var dialog = new AboutDialog(new MiniFramework.Windows.Gui.Application()) { Authors = "authors", Credits = "credits", Translators = "translators" })
            {
                var tabs = dialog.Controls.OfType<System.Windows.Forms.TabControl>().Single().TabPages;
                // The same tab collection is read after Show and again after the texts are
                // cleared, so the removal is checked on the shown dialog.
                dialog.Show();
                Assert.Equal(new[] { "AboutTab", "AuthorsTab", "CreditsTab", "TranslatorsTab" }, tabs.Cast<TabPage>().Select(x => x.Name));

                // Setting each text to null must remove its tab, leaving only the About tab.
                dialog.Authors = null;
                dialog.Credits = null;
                dialog.Translators = null;
                Assert.Equal(new[] { "AboutTab" }, tabs.Cast<TabPage>().Select(x => x.Name));
                dialog.Close();
            }
        }

        [Fact]
        public void AboutDialogRejectsAnEmptyProgramNameWithTheFrameworksMessage()
        {
            using (var dialog = new AboutDialog(new MiniFramework.Windows.Gui.Application()))
                Assert.StartsWith("The program name can't be null or empty.", Assert.Throws<ArgumentException>(() => dialog.ProgramName = "").Message);
        }

        [Fact]
        public void CultureSelectorReportsOnlyARealChange()
        {
            int changes = 0;
            var selector = new CultureSelector();
            selector.SelectedCultureChanged += (sender, e) => changes++;

            // From the initial value, fr-FR counts once, an equal culture from a new instance does
            // not count, and null counts again: two in all.
            selector.SelectedCulture = CultureInfo.GetCultureInfo("fr-FR");
            selector.SelectedCulture = new CultureInfo("fr-FR");
            selector.SelectedCulture = null;
            Assert.Equal(2, changes);
        }

        [Fact]
        public void StripAmpersandsRemovesMnemonicsAndKeepsEscapedAmpersands()
        {
            Assert.Equal("Save & Quit", "&Save && &Quit".StripAmpersands());
        }

        [Fact]
        public void ComboBoxMovesTheSelectionOffASeparator()
        {
            using (var comboBox = new MiniFramework.Windows.Gui.ComboBox())
            {
                // Indexes 0 and 2 are separators, 1 and 3 are items.
                comboBox.Items.AddRange(new object[] { ComboBoxItem.Separator, new ComboBoxItem("a"), ComboBoxItem.Separator, new ComboBoxItem("b") });

                // The separator at 2 moves up to the item at 1; the separator at 0 has no item
                // above it, so it moves down to 1.
                comboBox.SelectedIndex = 2;
                Assert.Equal(1, comboBox.SelectedIndex);
                comboBox.SelectedIndex = 0;
                Assert.Equal(1, comboBox.SelectedIndex);

                // With only dividers above it, a divider moves down past the next one.
                comboBox.Items.Insert(0, ComboBoxItem.Separator);
                // After the insert, indexes 0 and 1 are separators and 2 is "a", so selecting 0
                // ends at 2.
                comboBox.SelectedIndex = 0;
                Assert.Equal(2, comboBox.SelectedIndex);
            }
        }

        [Fact]
        public void ControlPassesClicksOnToTheBaseEvents()
        {
            using (var control = new MiniFramework.Windows.Gui.Control())
            {
                int clicks = 0;
                // Handlers go on the base type's events, so the test sees what the base events
                // raise.
                System.Windows.Forms.Control baseControl = control;
                baseControl.Click += (sender, e) => clicks++;
                baseControl.DoubleClick += (sender, e) => clicks++;
                // OnClick and OnDoubleClick are protected, so reflection calls them; each handler
                // adds one, giving two.
                foreach (var name in new[] { "OnClick", "OnDoubleClick" })
                    typeof(System.Windows.Forms.Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
                Assert.Equal(2, clicks);
            }
        }

        [Fact]
        public void WhoisControlShowsTheRecordOfTheNameWithTheChosenExtension()
        {
            // Only the construction must see the invariant culture, so the old culture is restored
            // in finally.
            var culture = Thread.CurrentThread.CurrentCulture;
            WhoisControl control;
            // A culture with no country gives no local extension, so ".com" comes first.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The name has spaces and mixed case; after the lookup the control must show it
                // trimmed, in lower case and without its extension.
                control = new WhoisControl { DomainName = " ZalreNia.com " };
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            using (control)
            using (new WhoisServer())
            {
                control.PerformLookup();
                Assert.Equal("zalrenia", control.DomainName);
                Assert.Contains("Domain Name: ZALRENIA.COM", control.LookupResult);
            }
        }

        [Fact]
        public void WhoisControlReportsABadNameAndAnUnreachableServer()
        {
            using (var control = new WhoisControl())
            {
                string message = null;
                // The first three names break the name rules; "zalrenia" passes them and then
                // fails because no server runs here, giving the network message.
                foreach (var name in new[] { "zal.renia", "-zalrenia", "zalrenia-", "zalrenia" })
                {
                    control.DomainName = name;
                    // Armed again on each pass, since OnShown removes itself after one dialog;
                    // Reject closes the dialog with Cancel.
                    Dialogs.OnShown<MessageDialog>(dialog => { message = dialog.Message; dialog.Reject(); });
                    control.PerformLookup();
                    Assert.Equal(name == "zalrenia" ? "The WHOIS server could not be queried. Check your network connection and try again." : "The domain name is not valid: use letters, digits and hyphens only, with no dot and no hyphen at either end.", message);
                    // A failed lookup leaves the result empty.
                    Assert.Equal(string.Empty, control.LookupResult);
                }

                // A long name that ends in a rejected character is turned down at once.
                control.DomainName = new string('a', 28) + "_";
                Dialogs.OnShown<MessageDialog>(dialog => dialog.Reject());
                var watch = System.Diagnostics.Stopwatch.StartNew();
                control.PerformLookup();
                Assert.InRange(watch.Elapsed.TotalSeconds, 0, 5);

                // A name of only whitespace disables the Find button, and a name with any other
                // character enables it.
                control.DomainName = " \t";
                Assert.False(control.Controls.Find("FindButton", true)[0].Enabled);
                control.DomainName = " x";
                Assert.True(control.Controls.Find("FindButton", true)[0].Enabled);
            }
        }

        [Fact]
        public void TabControlCornerButtonsOpenAndCloseTabs()
        {
            using (var window = new Window())
            {
                var tabs = new MiniFramework.Windows.Gui.TabControl();
                window.Controls.Add(tabs);
                // The corner buttons are private fields, so they are read by reflection.
                Func<string, Button> button = name => (Button)typeof(MiniFramework.Windows.Gui.TabControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabs);
                Button newTab = button("newTabButton"), closeTab = button("closeTabButton");
                window.Show();

                // The buttons stand in the window at the tab control's top-right corner.
                tabs.Width += 50;
                // After the resize the close button must sit in the window with its top-right at
                // the tab control's, and the new-tab button must end where the close button
                // starts.
                Assert.Same(window, closeTab.Parent);
                Assert.Equal(new System.Drawing.Point(tabs.Right, tabs.Top), new System.Drawing.Point(closeTab.Right, closeTab.Top));
                Assert.Equal(closeTab.Left, newTab.Right);

                // With a single tab the close button stays disabled; a second tab becomes selected
                // at index 1 and enables it.
                newTab.PerformClick();
                Assert.False(closeTab.Enabled);
                newTab.PerformClick();
                Assert.Equal(2, tabs.TabCount);
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(closeTab.Enabled);

                // Closing leaves one tab and disables the button again.
                closeTab.PerformClick();
                Assert.Equal(1, tabs.TabCount);
                Assert.False(closeTab.Enabled);

                // Turning the corner buttons off hides both.
                tabs.ShowCornerButtons = false;
                Assert.False(newTab.Visible || closeTab.Visible);
                window.Close();
            }
        }

        [Fact]
        public void QuitSavesTheSettingsUnlessAShutdownHandlerCancels()
        {
            int saves = 0;
            var settings = new NoSettings();
            // Counts the saves and stops them short of the settings provider.
            settings.SettingsSaving += (sender, e) => { saves++; e.Cancel = true; };

            var cancelled = new MiniFramework.Windows.Gui.Application { Settings = settings };
            // A Shutdown handler that sets Cancel stops Quit before any save, so the count stays
            // zero.
            cancelled.Shutdown += (sender, e) => e.Cancel = true;
            cancelled.Quit();
            Assert.Equal(0, saves);

            // With no such handler, Quit saves once.
            new MiniFramework.Windows.Gui.Application { Settings = settings }.Quit();
            Assert.Equal(1, saves);
            // Takes the quit message that Quit posted, so the next test's message loop runs.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
