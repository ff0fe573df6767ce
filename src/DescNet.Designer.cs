namespace VbDnld
{
    partial class DescNet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb = new System.Windows.Forms.Label();
            this.pr = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cronometru = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lb
            // 
            this.lb.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb.Location = new System.Drawing.Point(12, 9);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(447, 24);
            this.lb.TabIndex = 5;
            this.lb.Text = "Se descarcă fişierul...";
            this.lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pr
            // 
            this.pr.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pr.Location = new System.Drawing.Point(466, 9);
            this.pr.Name = "pr";
            this.pr.Size = new System.Drawing.Size(67, 24);
            this.pr.TabIndex = 4;
            this.pr.Text = "0%";
            this.pr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(521, 10);
            this.progressBar.TabIndex = 3;
            // 
            // cronometru
            // 
            this.cronometru.Interval = 1000;
            this.cronometru.Tick += new System.EventHandler(this.cronometru_Tick);
            // 
            // DescNet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 67);
            this.ControlBox = false;
            this.Controls.Add(this.lb);
            this.Controls.Add(this.pr);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DescNet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progresul procesului";
            this.Load += new System.EventHandler(this.DownloadProgres_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
