namespace AlsaTec.Forms.VDP
{
    partial class frmExcelFileSelector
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
            this.btnTitle = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnSheet = new System.Windows.Forms.Button();
            this.cboSheets = new System.Windows.Forms.ComboBox();
            this.btnTeam = new System.Windows.Forms.Button();
            this.cboTeams = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTitle
            // 
            this.btnTitle.BackColor = System.Drawing.Color.Transparent;
            this.btnTitle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTitle.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnTitle.ForeColor = System.Drawing.Color.Black;
            this.btnTitle.Location = new System.Drawing.Point(0, 0);
            this.btnTitle.Margin = new System.Windows.Forms.Padding(0);
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.Size = new System.Drawing.Size(500, 30);
            this.btnTitle.TabIndex = 0;
            this.btnTitle.Tag = "mt";
            this.btnTitle.Text = "Select Excel File, Sheet and Team:";
            this.btnTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTitle.UseVisualStyleBackColor = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Gold;
            this.btnBrowse.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnBrowse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnBrowse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse.Location = new System.Drawing.Point(0, 35);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 29);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Tag = "mb";
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoEllipsis = true;
            this.lblFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilePath.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFilePath.Location = new System.Drawing.Point(115, 35);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(385, 29);
            this.lblFilePath.TabIndex = 2;
            this.lblFilePath.Text = "None";
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSheet
            // 
            this.btnSheet.BackColor = System.Drawing.Color.Transparent;
            this.btnSheet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSheet.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnSheet.ForeColor = System.Drawing.Color.Black;
            this.btnSheet.Location = new System.Drawing.Point(0, 70);
            this.btnSheet.Margin = new System.Windows.Forms.Padding(0);
            this.btnSheet.Name = "btnSheet";
            this.btnSheet.Size = new System.Drawing.Size(110, 29);
            this.btnSheet.TabIndex = 3;
            this.btnSheet.Tag = "mt";
            this.btnSheet.Text = "Sheet:";
            this.btnSheet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSheet.UseVisualStyleBackColor = false;
            // 
            // cboSheets
            // 
            this.cboSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheets.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cboSheets.FormattingEnabled = true;
            this.cboSheets.Location = new System.Drawing.Point(115, 70);
            this.cboSheets.Name = "cboSheets";
            this.cboSheets.Size = new System.Drawing.Size(385, 29);
            this.cboSheets.TabIndex = 4;
            this.cboSheets.Tag = "cbo";
            this.cboSheets.SelectedIndexChanged += new System.EventHandler(this.CboSheets_SelectedIndexChanged);
            // 
            // btnTeam
            // 
            this.btnTeam.BackColor = System.Drawing.Color.Transparent;
            this.btnTeam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnTeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTeam.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnTeam.ForeColor = System.Drawing.Color.Black;
            this.btnTeam.Location = new System.Drawing.Point(0, 105);
            this.btnTeam.Margin = new System.Windows.Forms.Padding(0);
            this.btnTeam.Name = "btnTeam";
            this.btnTeam.Size = new System.Drawing.Size(110, 29);
            this.btnTeam.TabIndex = 5;
            this.btnTeam.Tag = "mt";
            this.btnTeam.Text = "Team:";
            this.btnTeam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTeam.UseVisualStyleBackColor = false;
            // 
            // cboTeams
            // 
            this.cboTeams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTeams.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cboTeams.FormattingEnabled = true;
            this.cboTeams.Location = new System.Drawing.Point(115, 105);
            this.cboTeams.Name = "cboTeams";
            this.cboTeams.Size = new System.Drawing.Size(385, 29);
            this.cboTeams.TabIndex = 6;
            this.cboTeams.Tag = "cbo";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(220, 224, 228);
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnCancel.Location = new System.Drawing.Point(0, 145);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "mn";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Gold;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(320, 145);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(180, 40);
            this.btnOK.TabIndex = 8;
            this.btnOK.Tag = "mb";
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTitle);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.lblFilePath);
            this.panel1.Controls.Add(this.btnSheet);
            this.panel1.Controls.Add(this.cboSheets);
            this.panel1.Controls.Add(this.btnTeam);
            this.panel1.Controls.Add(this.cboTeams);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 185);
            this.panel1.TabIndex = 9;
            // 
            // frmExcelFileSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 244, 250);
            this.ClientSize = new System.Drawing.Size(506, 191);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExcelFileSelector";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Excel File";
            this.Load += new System.EventHandler(this.FrmExcelFileSelector_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnTitle;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnSheet;
        private System.Windows.Forms.ComboBox cboSheets;
        private System.Windows.Forms.Button btnTeam;
        private System.Windows.Forms.ComboBox cboTeams;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
    }
}
