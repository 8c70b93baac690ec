using System;
using System.Windows.Forms;
using System.Management;
 





namespace iServerExpressUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
                Application.EnableVisualStyles();
                // Must run before any window or control is created, otherwise it throws
                // InvalidOperationException.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new iServerExpressUI());
        }
    }
}
