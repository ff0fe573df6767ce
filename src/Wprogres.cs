/*
 * Shows a caller-supplied text over a dark vertical gradient with a progress bar. Callers push
 * percentages through UpdateProgressBar, which repaints at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace VbDnld
{
    public partial class Wprogres : Form
    {
        private Color _startColor, _endColor;
        private string txtInfo;

        public Wprogres(string informatie)
        {
            _startColor = Color.FromArgb(0, 0, 0);
            _endColor = Color.FromArgb(65, 65, 65);
            InitializeComponent();
            txtInfo = informatie;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, _startColor, _endColor, 90f))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }

        public void UpdateProgressBar(int procent)
        {
            progressBar.PerformStep();
            // Value overrides the step of 20 that PerformStep just applied, and is capped at 100.
            // The 100 ms sleep blocks the calling thread so each step stays visible.
            progressBar.Value = Math.Min(procent, 100);
            Thread.Sleep(100);
            this.Refresh();
        }

        private void Wprogres_Load(object sender, EventArgs e)
        {
            progressBar.Value = 0;
            lb.Text = txtInfo;
        }

        private void exit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
