/*
 * Builds the encoding window in its constructor: a menu bar with Quit, the language menu, bug
 * report and About, and a grid holding the input box, the method list with its button, and the
 * output box. The application's settings, cast to this program's Settings, supply the languages,
 * the bug tracker and the About dialog's facts. Clicking Encode, or the accept key, runs
 * Program.Encode on the input with the chosen method and shows the result; choosing a language
 * stores it in the application and restarts.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MiniFramework.Gui;
using MiniFramework.Windows.Gui;

namespace ZalreNia.Crypt
{
    /// <summary>
    /// The main window: the text to encode, the encode method, and the result.
    /// </summary>
    public class MainWindow : Window
    {
        private readonly TextBox inputEdit = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly MiniFramework.Windows.Gui.ComboBox methodComboBox = new MiniFramework.Windows.Gui.ComboBox { Dock = DockStyle.Fill };
        private readonly Button encodeButton = new Button { AutoSize = true, Text = "&Encode" };
        private readonly TextBox outputEdit = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public MainWindow(IGuiApplication application)
        {
            // Throws InvalidCastException unless the application's settings are this program's
            // Settings type.
            var settings = (Settings)application.Settings;

            var cultureMenu = new CultureSelectorMenu();
            foreach (var language in settings.SupportedLanguages)
                cultureMenu.Selector.Cultures.AddLanguage(language, false);
            // Set before the handler below is attached, so this first selection does not restart
            // the program.
            cultureMenu.Selector.SelectedCulture = application.Culture;
            // The new culture takes effect in the restarted process.
            cultureMenu.Selector.SelectedCultureChanged += (sender, e) =>
            {
                application.Culture = cultureMenu.Selector.SelectedCulture;
                Program.Restart();
            };

            var fileMenu = new ToolStripMenuItem("&File");
            // The running application is the library's, whose Quit saves the settings.
            fileMenu.DropDownItems.Add("&Quit", null, (sender, e) => ((MiniFramework.Windows.Gui.Application)application).Quit());

            var helpMenu = new ToolStripMenuItem("&Help");
            // The URI is handed to Process.Start as a string, so the system opens it with its
            // default handler.
            helpMenu.DropDownItems.Add("&Report a bug", null, (sender, e) => Process.Start(settings.BugTracker.ToString()));
            helpMenu.DropDownItems.Add("&About", null, (sender, e) =>
            {
                // The using block disposes the dialog once Run returns.
                using (var dialog = new AboutDialog(application, this) { Authors = settings.Authors, License = settings.License, WebSite = settings.WebSite })
                    dialog.Run();
            });

            var menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { fileMenu, cultureMenu, helpMenu });

            // The items are the boxed EncodeMethod values, in order of their numeric value, so
            // index 0 selects the lowest.
            methodComboBox.Items.AddRange(Enum.GetValues(typeof(EncodeMethod)).Cast<object>().ToArray());
            methodComboBox.SelectedIndex = 0;
            // SelectedItem is one of the boxed values added above, so the cast back to
            // EncodeMethod holds.
            encodeButton.Click += (sender, e) => outputEdit.Text = Program.Encode(inputEdit.Text, (EncodeMethod)methodComboBox.SelectedItem);

            // The first column takes all spare width and the second sizes to the button; the input
            // and output rows share the height equally around a middle row sized to its controls.
            var layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.ColumnStyles.Add(new ColumnStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layout.Controls.Add(inputEdit, 0, 0);
            // The input and output boxes span both columns.
            layout.SetColumnSpan(inputEdit, 2);
            layout.Controls.Add(methodComboBox, 0, 1);
            layout.Controls.Add(encodeButton, 1, 1);
            layout.Controls.Add(outputEdit, 0, 2);
            layout.SetColumnSpan(outputEdit, 2);

            // The layout is added before the menu: docking handles the last added control first,
            // so the menu takes the top edge and the Fill layout gets the rest.
            Controls.Add(layout);
            Controls.Add(menu);
            // The tests find the menus through MainMenuStrip.
            MainMenuStrip = menu;
            AcceptButton = encodeButton;
            ClientSize = new System.Drawing.Size(480, 360);
        }
    }
}
