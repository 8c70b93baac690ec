/*
 * Serves the form's embedded images and icon, each getter reading the manifest resource named
 * iServerExpressUI.Resources plus the file name.
 */
using System.Drawing;
using System.IO;

namespace iServerExpressUI.Properties
{
    /// <summary>
    /// The images and the icon of the form, embedded from the Resources folder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each access builds a new Bitmap, which the caller then owns and should dispose.
        /// </summary>
        internal static Bitmap tick456
        {
            get { return new Bitmap(GetStream("tick456.png")); }
        }

        internal static Bitmap cross456
        {
            get { return new Bitmap(GetStream("cross456.png")); }
        }

        internal static Bitmap plswait
        {
            get { return new Bitmap(GetStream("plswait.png")); }
        }

        internal static Icon favicon
        {
            get { return new Icon(GetStream("favicon.ico")); }
        }

        private static Stream GetStream(string name)
        {
            // An unknown name gives a null stream, and the Bitmap or Icon constructor then fails.
            return typeof(Resources).Assembly.GetManifestResourceStream("iServerExpressUI.Resources." + name);
        }
    }
}
