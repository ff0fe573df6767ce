/*
 * Shows a small progress window while one web resource is fetched asynchronously, then closes
 * itself. Load first checks that the address can be reached, then does a string download when no
 * destination path is given and a file download otherwise. Both modes share one progress handler.
 * Each completion handler records the result or the failure in public properties and starts a
 * one-second timer whose tick closes the window.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace VbDnld
{
    public partial class DescNet : Form
    {
        /// <summary>
        /// FisDnld holds the source URL and FisDestin the local target path. A null or empty
        /// FisDestin selects string mode.
        /// </summary>
        private string FisDnld, FisDestin;
        private Label lb;
        private Label pr;
        private ProgressBar progressBar;
        private Timer cronometru;

        [DllImport("wininet.dll")]
        private static extern bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);

        /// <summary>
        /// These properties hold the outcome for reading after the form closes. PassNuiNet is set
        /// when the reachability check fails, PassDEsuat on cancel, error or a failed start, and
        /// PasString holds the text in string mode.
        /// </summary>
        public bool PassNuiNet { get; set; }
        public bool PassDEsuat { get; set; }
        public string PasString { get; set; }

        public DescNet(string FisDownload, string FisDestinatie)
        {
            this.FisDnld = FisDownload;
            this.FisDestin = FisDestinatie;
            InitializeComponent();
        }

        private void DownloadProgres_Load(object sender, EventArgs e)
        {
            // On failure IntCheckNet has already shown its message, so closing here ends the form
            // before any request is made.
            if (IntCheckNet(FisDnld) == false)
            {
                PassNuiNet = true;
                Close();
                return;
            }

            lb.Text = "Se descarcă fişierul " + FisDnld + " !";

            if (String.IsNullOrEmpty(FisDestin))
            {
                DescarcareString();
            }
            else
            {
                DescarcareFisier();
            };
        }

        private void DescarcareString()
        {
            WebClient Client = new WebClient();
            Client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(CompletedString);
            Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
            // Only errors thrown while starting the request are caught here, such as a malformed
            // address making new Uri throw. Failures during the transfer arrive later through
            // e.Error.
            try
            {
                Client.DownloadStringAsync(new Uri(FisDnld));
            }
            catch (Exception ex)
            {
                PassDEsuat = true;
                MessageBox.Show(ex.ToString());
                Close();
            }
        }

        private void DescarcareFisier()
        {
            WebClient Client = new WebClient();
            Client.DownloadFileCompleted += new AsyncCompletedEventHandler(CompletedFisier);
            Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
            try
            {
                Client.DownloadFileAsync(new Uri(FisDnld), FisDestin);
            }
            catch (Exception ex)
            {
                PassDEsuat = true;
                MessageBox.Show(ex.ToString());
                Close();
            }
        }

        /// <summary>
        /// WebClient raises this through the UI context it was started on, so the controls can be
        /// set directly. ProgressPercentage runs from 0 to 100, which matches the bar's default
        /// range.
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            pr.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void CompletedFisier(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("Descărcare anulată!");
                PassDEsuat = true;
            }
            else if (e.Error != null)
                PassDEsuat = true;
            else
            {
                lb.Text = "Descărcare completă";
            }

            // The window stays open for one second so the final text is seen, on success and on
            // error alike, and then cronometru_Tick closes it.
            cronometru.Interval = 1000;
            cronometru.Enabled = true;
            cronometru.Start();

        }

        private void CompletedString(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("Descărcare anulată!");
                PassDEsuat = true;
            }
            else if (e.Error != null)
                PassDEsuat = true;
            else
            {
                lb.Text = "Descărcare completă";
                PasString = e.Result;

                try
                {
                    System.IO.StreamWriter w = new System.IO.StreamWriter(@"d:\HtmlString.txt");
                    w.WriteLine(PasString);
                    w.Close();
                }
                catch (Exception)
                {
                    // the copy is not needed: the text is in PasString
                }
            }

            cronometru.Interval = 1000;
            cronometru.Enabled = true;
            cronometru.Start();
        }

        //Check Net
        public static bool IntCheckNet(string cRemotesite)
        {
            // Flag 1 makes wininet actually attempt a connection to the URL's host. A false result
            // means that attempt failed.
            if (InternetCheckConnection(cRemotesite, 1, 0) == false)
            {
                MessageBox.Show("\"" + cRemotesite + "\" Nu poate fi accesat !\rVerificaţi dacă aveţi internet.");
                return false;
            }
            else
                return true;
        }

        private void cronometru_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that a later tick cannot call Close again.
            cronometru.Stop();
            Close();
        }
    }
}
