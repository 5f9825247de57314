using System;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Shows the start-up splash screen while the main window is built, and passes it the status
    /// of the start-up.
    /// </summary>
    public static class Splasher
    {
        private static Form splash;

        /// <summary>
        /// Creates and shows a splash form of the given type (a Form implementing ISplashForm).
        /// </summary>
        public static void Show(Type splashFormType)
        {
            if (splash != null)
                return;

            splash = (Form)Activator.CreateInstance(splashFormType);
            splash.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The status line shown on the splash screen.
        /// </summary>
        public static string Status
        {
            get { return status; }
            set
            {
                status = value;
                if (splash is ISplashForm)
                {
                    ((ISplashForm)splash).SetStatusInfo(value);
                    Application.DoEvents();
                }
            }
        }
        private static string status;

        /// <summary>
        /// Hides and disposes the splash screen.
        /// </summary>
        public static void Close()
        {
            if (splash == null)
                return;

            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}
