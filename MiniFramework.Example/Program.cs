// Example of the MiniFramework library: a window whose tabs each hold a WHOIS lookup.
using System;
using System.Windows.Forms;
using MiniFramework.Windows.Gui;

namespace MiniFramework.Example
{
    public static class Program
    {
        [STAThread]
        public static int Main()
        {
            var application = new MiniFramework.Windows.Gui.Application();
            // Windows are made in Startup, once the application has initialized Windows Forms.
            application.Startup += (sender, e) =>
            {
                var browser = new MiniFramework.Windows.Gui.WebBrowser { Dock = DockStyle.Fill };
                System.Action addWhoisControl = () =>
                {
                    browser.SelectedTab.Text = "WHOIS";
                    browser.SelectedTab.Controls.Add(new WhoisControl { Dock = DockStyle.Fill });
                };
                browser.NewTabButtonClick += (source, args) => addWhoisControl();

                var window = new Window { ClientSize = new System.Drawing.Size(640, 480) };
                window.Controls.Add(browser);
                browser.OpenNewTab();
                addWhoisControl();
                application.MainWindow = window;
            };
            return application.Run();
        }
    }
}
