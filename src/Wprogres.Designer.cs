namespace VbDnld
{
    partial class Wprogres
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
            this.pr = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lb = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pr
            // 
            this.pr.BackColor = System.Drawing.Color.Transparent;
            this.pr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pr.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.pr.Location = new System.Drawing.Point(418, 7);
            this.pr.Name = "pr";
            this.pr.Size = new System.Drawing.Size(46, 24);
            this.pr.TabIndex = 6;
            this.pr.Text = "0%";
            this.pr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pr.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(11, 44);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(444, 13);
            this.progressBar.Step = 20;
            this.progressBar.TabIndex = 5;
            // 
            // lb
            // 
            this.lb.BackColor = System.Drawing.Color.Transparent;
            this.lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lb.Location = new System.Drawing.Point(17, 9);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(416, 24);
            this.lb.TabIndex = 7;
            this.lb.Text = "Se descarcă fişierul...";
            this.lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Wprogres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.ClientSize = new System.Drawing.Size(467, 78);
            this.Controls.Add(this.lb);
            this.Controls.Add(this.pr);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Wprogres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Wprogres_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label pr;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lb;

    }
}
