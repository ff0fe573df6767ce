/*
 * Reads the site address, folder, file name, destination, mode and hide flag from fixed argument
 * positions and runs the Versiune form with them. A count other than seven stops with a message.
 * The exception is a working directory under bin\Debug, where built-in test values are used
 * instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace VbDnld
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] paramDownload)
        {
            string AdresaSite = "";
            string fldSite = "";
            string fisdnd = "";
            string adrDestinatie = "";
            string Mod = "";
            string pasParam = "";
            string whide = "F";
            string curiDir = System.IO.Directory.GetCurrentDirectory();
            // The choice depends only on the working directory, so any build started from a
            // bin\Debug path takes this fallback.
            bool isDebug = curiDir.Contains("bin\\Debug");
            if (paramDownload.Length != 7)
            {
                MessageBox.Show(paramDownload.Length.ToString());
                if (isDebug)
                {
                    MessageBox.Show("E la mine");
                    AdresaSite = @"https://callelio.ro/";
                    fldSite = @"setup";
                    fisdnd = "setup_vbagent.exe";
                    // The trailing backslash is needed because Versiune appends the file name
                    // directly to this value.
                    adrDestinatie = curiDir + "\\";
                    Mod = "-";
                    pasParam = "-";
                    whide = "T";
                }
                else
                {
                    MessageBox.Show("Nu ati stabilit corect nr. de parametri! - [" + paramDownload.Length.ToString() + "]  Nr. corect = 7 ]");
                    return;
                }
            }
            else
            {
                AdresaSite = paramDownload[0];
                fldSite = paramDownload[1];
                fisdnd = paramDownload[2];
                adrDestinatie = paramDownload[3];
                Mod = paramDownload[4];
                pasParam = "";
                // Passing "T" makes Versiune download hidden and exit; any other value shows the
                // window.
                whide = paramDownload[6];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Versiune(AdresaSite, fldSite, fisdnd, adrDestinatie, Mod, pasParam, whide));
        }
        
    }
}
