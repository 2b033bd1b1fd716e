/*
 * Applies any saved theme, then claims a named system-wide mutex to detect an already running
 * instance; if one exists, the user is asked through WebHost whether to close, and a yes ends this
 * process before normal startup continues.
 */
using System;
using System.Windows;

namespace World_Client_Installer
{
    public partial class App : Application
    {
        private static System.Threading.Mutex _mutex = null;

        protected override void OnStartup(StartupEventArgs e)
        {
            // Apply theme before anything else
            ThemeManager.ApplyThemeIfSet();

            bool createdNew;
            _mutex = new System.Threading.Mutex(true, "WorldClientInstaller_SingleInstanceMutex", out createdNew);

            if (!createdNew)
            {
                ShowInstanceWarning();
            }

            base.OnStartup(e);
        }

        private void ShowInstanceWarning()
        {
            var prevMode = ShutdownMode;
            // Explicit shutdown keeps WPF from ending the application when the prompt's window
            // closes before any main window exists.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;

            if (WebHost.AskCloseSecondInstance())
                Environment.Exit(0);

            // Restores the earlier shutdown behaviour when the user chooses to keep this second
            // instance running.
            ShutdownMode = prevMode;
        }
    }
}
