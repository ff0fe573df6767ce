namespace VbDnld
{
    partial class Versiune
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
            this.btVersiune = new System.Windows.Forms.Button();
            this.btIesire = new System.Windows.Forms.Button();
            this.lbInstallVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btVersiune
            // 
            this.btVersiune.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btVersiune.Location = new System.Drawing.Point(130, 126);
            this.btVersiune.Name = "btVersiune";
            this.btVersiune.Size = new System.Drawing.Size(116, 36);
            this.btVersiune.TabIndex = 0;
            this.btVersiune.Text = "Instalez";
            this.btVersiune.UseVisualStyleBackColor = true;
            this.btVersiune.Click += new System.EventHandler(this.btVersiune_Click);
            // 
            // btIesire
            // 
            this.btIesire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btIesire.Location = new System.Drawing.Point(278, 126);
            this.btIesire.Name = "btIesire";
            this.btIesire.Size = new System.Drawing.Size(116, 36);
            this.btIesire.TabIndex = 2;
            this.btIesire.Text = "Renunt";
            this.btIesire.UseVisualStyleBackColor = true;
            this.btIesire.Click += new System.EventHandler(this.btIesire_Click);
            // 
            // lbInstallVersion
            // 
            this.lbInstallVersion.AutoSize = true;
            this.lbInstallVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbInstallVersion.Location = new System.Drawing.Point(169, 55);
            this.lbInstallVersion.Name = "lbInstallVersion";
            this.lbInstallVersion.Size = new System.Drawing.Size(154, 20);
            this.lbInstallVersion.TabIndex = 3;
            this.lbInstallVersion.Text = "Versiune disponibila:";
            // 
            // Versiune
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 213);
            this.Controls.Add(this.lbInstallVersion);
            this.Controls.Add(this.btIesire);
            this.Controls.Add(this.btVersiune);
            this.Name = "Versiune";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "callelio.ro";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Versiune_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btVersiune;
        private System.Windows.Forms.Button btIesire;
        private System.Windows.Forms.Label lbInstallVersion;
    }
}
