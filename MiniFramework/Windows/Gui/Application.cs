/*
 * Wraps the static Windows Forms application class behind IGuiApplication. Run registers this
 * instance in Global.Application if no instance is registered yet and raises Startup. It then
 * gives a Form main window an icon from an "Icons" resource and a default title, runs the message
 * loop, and returns Environment.ExitCode. Quit raises Shutdown, which handlers can cancel;
 * otherwise it saves Settings, sets the exit code and ends the loop. Restart also saves Settings
 * but skips Shutdown. Disposing the application disposes MainWindow.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Threading;
using MiniFramework;
using MiniFramework.Gui;

namespace MiniFramework.Windows.Gui {
	public class Application : IGuiApplication {

        /// <summary>
        /// Set on the first Dispose call, so repeated Dispose calls, or the finalizer after an
        /// explicit Dispose, do nothing.
        /// </summary>
        private bool disposed;

        #region ● Constructor

        public Application() {
            // Subscribed in the constructor, so Initialize runs before any Startup handler
            // attached later, including those attached by derived constructors.
            Startup += Initialize;
        }

        ~Application() {
            // Passes false so the finalizer never touches MainWindow, which may already have been
            // finalized.
            Dispose(false);
        }

		#endregion

        #region ● Methods

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Quit() {
            Quit(0);
        }

        /// <summary>
        /// A byte limits the requested code to 0–255. Environment.ExitCode is taken from the event
        /// args after handlers ran, not from this parameter directly.
        /// </summary>
        public void Quit(byte exitCode) {
            var eventArgs = new ShutdownEventArgs(exitCode);

            OnShutdown(eventArgs);

            // A cancelled shutdown returns before Settings are saved or the exit code is changed.
            if (eventArgs.Cancel) {
                return;
            }

            if (Settings != null) {
                Settings.Save();
            }

            Environment.ExitCode = eventArgs.ApplicationExitCode;
            // The args are passed on as the Forms CancelEventArgs. Settings are already saved and
            // ExitCode already set by this point, even if a form then cancels the exit.
            System.Windows.Forms.Application.Exit(eventArgs);
        }

        public void Restart() {
            if (Settings != null) {
                Settings.Save();
            }

            // Shutdown is not raised here, so handlers get no chance to cancel a restart.
            System.Windows.Forms.Application.Restart();
        }

        public int Run() {
            // Only the first application to call Run becomes the global one; later ones leave it
            // unchanged.
            if (Global.Application == null) {
                Global.Application = this;
            }

            // Startup fires before the main window is touched, so handlers can still set
            // MainWindow or Settings. The first command line argument is the executable path.
            OnStartup(new StartupEventArgs(Environment.GetCommandLineArgs()));

            // Null when MainWindow is null or is not a Form; the icon step is then skipped.
            var window = MainWindow as System.Windows.Forms.Form;

            if (MainWindow != null) {
                if (window != null) {
                    try {
                        var assembly = MainWindow.GetType().Assembly;
                        // The resource base name is looked up in the main window's assembly, not
                        // in the calling one.
                        var resources = new ResourceManager("Icons", assembly);

                        // A missing "Icons" resource set is ignored below, while a missing
                        // "Program.Icon" entry yields null and clears the icon.
                        window.Icon = (System.Drawing.Icon)resources.GetObject("Program.Icon");
                    }
                    catch (MissingManifestResourceException) {
                    }
                }

                // A window with no caption gets the product name, e.g. an empty Title becomes
                // ProductName.
                if (string.IsNullOrEmpty(MainWindow.Title)) {
                    MainWindow.Title = ProductName;
                }
            }

            System.Windows.Forms.Application.Run(window);

            // Quit stores its code in Environment.ExitCode, so that value is what Run returns once
            // the loop ends.
            return Environment.ExitCode;
        }

        public static void UseProfessionalRenderer() {
            UseProfessionalRenderer(new System.Windows.Forms.ProfessionalColorTable { UseSystemColors = false });
        }

        public static void UseSystemRenderer() {
            UseProfessionalRenderer(new System.Windows.Forms.ProfessionalColorTable { UseSystemColors = true });
        }
        
        /// <summary>
        /// When disposing is false (finalizer path), only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposed) {
                disposed = true;

                if (disposing) {
                    // Free any managed objects here.

                    if (MainWindow != null) {
                        MainWindow.Dispose();
                    }
                }
            }
        }

        protected virtual void OnShutdown(ShutdownEventArgs e) {
            // Copying the delegate first keeps a handler that unsubscribes concurrently from
            // causing a null call.
            var eventHandler = Shutdown;

            if (eventHandler != null) {
                eventHandler(this, e);
            }
        }

        protected virtual void OnStartup(StartupEventArgs e) {
            var eventHandler = Startup;

            if (eventHandler != null) {
                eventHandler(this, e);
            }
        }

        private void Initialize(object sender, StartupEventArgs e) {
            // Windows Forms accepts this call only before the first window is created in the
            // process.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.EnableVisualStyles();

            UseSystemRenderer();
        }

        private static void UseProfessionalRenderer(System.Windows.Forms.ProfessionalColorTable colorTable) {
            System.Windows.Forms.ToolStripManager.RenderMode = System.Windows.Forms.ToolStripManagerRenderMode.Professional;
            System.Windows.Forms.ToolStripManager.Renderer = new System.Windows.Forms.ToolStripProfessionalRenderer(colorTable);
        }
        #endregion
        
        #region ● Events

        public event EventHandler<ShutdownEventArgs> Shutdown;
        public event EventHandler<StartupEventArgs> Startup;
        
	    #endregion

        #region ● Properties

        public string CompanyName {
            get { return System.Windows.Forms.Application.CompanyName; }
        }

        public CultureInfo Culture {
            get { return System.Windows.Forms.Application.CurrentCulture; }
            set {
                // Assigning null resets the culture to the installed UI culture instead of
                // failing.
                if (value == null) {
                    value = CultureInfo.InstalledUICulture;
                }

                Thread.CurrentThread.CurrentCulture = value;
                System.Windows.Forms.Application.CurrentCulture = value;
            }
        }

        public IWindow MainWindow { get; set; }

        public string ProductName {
            get { return System.Windows.Forms.Application.ProductName; }
        }

        public Version ProductVersion {
            // Parsed on each read; a version string that Version cannot parse makes the getter
            // throw.
            get { return new Version(System.Windows.Forms.Application.ProductVersion); }
        }

        public ApplicationSettingsBase Settings { get; set; }

        public string StartupPath {
            get { return System.Windows.Forms.Application.StartupPath; }
        }

        public bool UseWaitCursor {
            get { return System.Windows.Forms.Application.UseWaitCursor; }
            set { System.Windows.Forms.Application.UseWaitCursor = value; }
        }

	    #endregion
	}
}
