using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ElroTia.Config;

namespace ElroTia
{
    static class Program
    {
        /// <summary>
        /// The saved language applies from the start, before the main window is created.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SESettings.Default.Lang);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ElroTia());
        }
    }
}
