namespace AlsaTec.Forms.General
{
    partial class frmLicenseKey
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lic_txtKey = new System.Windows.Forms.TextBox();
            this.lic_btnActivate = new System.Windows.Forms.Button();
            this.lic_btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lic_btnTitle = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lic_txtKey
            // 
            this.lic_txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lic_txtKey.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lic_txtKey.Location = new System.Drawing.Point(0, 35);
            this.lic_txtKey.Name = "lic_txtKey";
            this.lic_txtKey.Size = new System.Drawing.Size(400, 29);
            this.lic_txtKey.TabIndex = 0;
            this.lic_txtKey.Tag = "txt";
            // 
            // lic_btnActivate
            // 
            this.lic_btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lic_btnActivate.BackColor = System.Drawing.Color.Gold;
            this.lic_btnActivate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lic_btnActivate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.lic_btnActivate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.lic_btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lic_btnActivate.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lic_btnActivate.ForeColor = System.Drawing.Color.Black;
            this.lic_btnActivate.Location = new System.Drawing.Point(220, 70);
            this.lic_btnActivate.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lic_btnActivate.Name = "lic_btnActivate";
            this.lic_btnActivate.Size = new System.Drawing.Size(180, 40);
            this.lic_btnActivate.TabIndex = 1;
            this.lic_btnActivate.Tag = "mb";
            this.lic_btnActivate.Text = "Activate";
            this.lic_btnActivate.UseVisualStyleBackColor = false;
            this.lic_btnActivate.Click += new System.EventHandler(this.Lic_btnActivate_Click);
            // 
            // lic_btnExit
            // 
            this.lic_btnExit.BackColor = System.Drawing.Color.FromArgb(220, 224, 228);
            this.lic_btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lic_btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.lic_btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lic_btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lic_btnExit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lic_btnExit.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lic_btnExit.Image = global::AlsaTec.Properties.Resources.invalid;
            this.lic_btnExit.Location = new System.Drawing.Point(0, 70);
            this.lic_btnExit.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lic_btnExit.Name = "lic_btnExit";
            this.lic_btnExit.Size = new System.Drawing.Size(110, 40);
            this.lic_btnExit.TabIndex = 2;
            this.lic_btnExit.Tag = "mn";
            this.lic_btnExit.Text = "Exit";
            this.lic_btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lic_btnExit.UseVisualStyleBackColor = false;
            this.lic_btnExit.Click += new System.EventHandler(this.Lic_btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lic_btnTitle);
            this.panel1.Controls.Add(this.lic_txtKey);
            this.panel1.Controls.Add(this.lic_btnActivate);
            this.panel1.Controls.Add(this.lic_btnExit);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 111);
            this.panel1.TabIndex = 3;
            // 
            // lic_btnTitle
            // 
            this.lic_btnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lic_btnTitle.BackColor = System.Drawing.Color.Gold;
            this.lic_btnTitle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lic_btnTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lic_btnTitle.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lic_btnTitle.ForeColor = System.Drawing.Color.Black;
            this.lic_btnTitle.Location = new System.Drawing.Point(0, 0);
            this.lic_btnTitle.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lic_btnTitle.Name = "lic_btnTitle";
            this.lic_btnTitle.Size = new System.Drawing.Size(402, 30);
            this.lic_btnTitle.TabStop = false;
            this.lic_btnTitle.Tag = "mt";
            this.lic_btnTitle.Text = "Enter your License Key:";
            this.lic_btnTitle.UseVisualStyleBackColor = false;
            // 
            // frmLicenseKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 244, 250);
            this.ClientSize = new System.Drawing.Size(408, 117);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmLicenseKey";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlsaTec - License Key";
            this.Load += new System.EventHandler(this.FrmLicenseKey_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox lic_txtKey;
        private System.Windows.Forms.Button lic_btnActivate;
        private System.Windows.Forms.Button lic_btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button lic_btnTitle;
    }
}
