/*
 * Downloads one file from a site folder into a destination folder. In extract mode it instead runs
 * a file already in that folder and then launches a program from its files subfolder. The
 * constructor stores its arguments in static fields that Load, Dezarhivez and DownloadMeSite read.
 * Load then takes one of three paths: extraction followed by exit, an immediate download followed
 * by exit when hidden, or showing the version label and waiting for a button.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace VbDnld
{
    public partial class Versiune : Form
    {
        private static bool whide;
        private static string AdresaSite = "";
        private static string fldSite = "";
        private static string fisdnd = "";
        private static string adrDestinatie = "";
        private static string Mod = "";

        public Versiune(string adresa,string folder,string fisier,string destinatie,string mod,string pasParam,string ascuns)
        {
            InitializeComponent();
            
            AdresaSite = adresa;
            fldSite = folder;
            fisdnd = fisier;
            adrDestinatie = destinatie;
            Mod = mod;

            // Only the exact string "T" selects hidden mode.
            whide = ascuns == "T";
            if (whide)
            {
                this.Hide();
            }
            TopLevel = true;
        }

        private void Versiune_Load(object sender, EventArgs e)
        {
            // Mode "extrag" skips downloading entirely: Dezarhivez runs and then the application
            // exits.
            if (Mod == "extrag")
            {
                Dezarhivez();
                Application.Exit();
                return;

            }

            if (whide)
            {
                btVersiune_Click(null, null);
                Application.Exit();
            }

            // Removes ".exe" in any letter case, so "setup.EXE" is shown as "setup".
            lbInstallVersion.Text += Regex.Replace(fisdnd, @"\.EXE", "", RegexOptions.IgnoreCase);
        }

        private void Dezarhivez()
        {
            try
            {
                // Runs the file with the destination folder as working directory and blocks until
                // it exits, so its output is in place before the next step.
                Directory.SetCurrentDirectory(adrDestinatie);
                Process p = Process.Start(fisdnd);
                p.WaitForExit();

            }
            catch (Exception ae)
            {
                MessageBox.Show("1 " + ae.ToString());
            }

            try
            {
                // For a path ending in a backslash this returns the folder itself without the
                // separator, so "C:\app\" gives "C:\app".
                string dosarDestinatie = System.IO.Path.GetDirectoryName(adrDestinatie);
                Directory.SetCurrentDirectory(adrDestinatie + "files");
                Process.Start("callelio.exe");

                // Kills only processes of this name whose executable sits directly in the
                // destination folder. Full paths are compared without regard to case by
                // upper-casing both.
                Process[] pr = Process.GetProcessesByName("DnldXX");
                foreach (var prs in pr)
                {
                    String fisierProces = prs.MainModule.FileName.ToUpper();
                    string fisierDnld = (dosarDestinatie + "\\DnldXX.exe").ToUpper();
                    if (fisierProces == fisierDnld)
                    {
                        prs.Kill();
                    }

                }
            }
            catch (Exception ae)
            {
                MessageBox.Show("2 " + ae.ToString());
            }

        }

        private void btVersiune_Click(object sender, EventArgs e)
        {
            // Runs the download on a pool thread and blocks the caller until it finishes, so the
            // exit that follows in hidden mode comes after the file is written.
            Task.Run(()=>DownloadMeSite(fldSite,fisdnd)).Wait();
            
        }

        public async Task DownloadMeSite(string foldSite, string fisDnld)
        {
            try
            {
                if (fnet.AmNet() == false)
                {
                    MessageBox.Show("Nu există conexiune la internet!" + Environment.NewLine + " Verificați...", "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The URL is built by plain concatenation, so AdresaSite must end with a slash,
                // followed by the folder, a slash and the file name.
                string adrFile = AdresaSite + foldSite + "/";
                string fiDescarcat = adrDestinatie + fisDnld;

                var fiSite = adrFile + fisDnld;

                try
                {
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                    using (System.Net.Http.HttpResponseMessage response = await client.GetAsync(fiSite))
                    {
                        // A non-success status creates no file. File.Create, which overwrites any
                        // existing file, runs only when there is a body to copy.
                        if (response.IsSuccessStatusCode)
                        {
                            using (Stream contentStream = await response.Content.ReadAsStreamAsync())
                            using (FileStream fileStream = File.Create(fiDescarcat))
                                await contentStream.CopyToAsync(fileStream);
                        }
                        else
                            MessageBox.Show(string.Format("Descarcare esuata [{0}]. Status code: {1}", fiSite, response.StatusCode),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw;
            }
        }

        private void btIesire_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
