using System.Windows.Forms;

namespace iServerExpressUI
{
    public partial class iServerExpressUI : Form
    {
        #region Static Members

        /// <summary>
        /// LsaWrapper.WriteEvent joins this folder and eventlog into the log path. The value is
        /// read once at type initialization, so it is the executable's folder, not the working
        /// directory.
        /// </summary>
        public static string currentDir = Application.StartupPath;
        public static string eventlog = "event.log";
        private delegate void FormUpdater(Control control, string text);

        #endregion
    }
}
