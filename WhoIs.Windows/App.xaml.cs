using System.Threading;
using System.Windows;
using MiniFramework.Reflection;
using MiniFramework.Text;
using WhoIs.Windows.Properties;

namespace WhoIs.Windows
{
    /// <summary>
    ///		The application: its culture, the facts the main window shows, and its settings.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The culture chosen in the language menu, once the program restarts; the system's
            // until then.
            var culture = Settings.Default.Culture;
            if(culture != null)
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            Properties["Product"] = new AssemblyInfo(GetType().Assembly).Product;
            Properties["Authors"] = "Jane Doe <contact@author.example>";
            Properties["License"] = Licenses.Mit;

            base.OnStartup(e);
            // Made once the culture is set, so that it starts in that culture.
            new MainWindow().Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Settings.Default.Save();
            base.OnExit(e);
        }
    }
}
