using System;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// The program's start: it creates the library and runs the main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The library shown by the main window.
        /// </summary>
        public static LibApp appData = new LibApp();

        /// <summary>
        /// The Amazon product service's access key and associate tag read by ECSHelper.
        /// </summary>
        public static string AmazonID = "YOUR_AWS_ACCESS_KEY";
        public static string AssociateTag = "YOUR_ASSOCIATE_TAG";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
