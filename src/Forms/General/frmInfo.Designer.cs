namespace AlsaTec.Forms.General
{
    partial class frmInfo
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
            this.info_btn01 = new System.Windows.Forms.Button();
            this.info_rtbTutorial = new System.Windows.Forms.RichTextBox();
            this.info_btnClose = new System.Windows.Forms.Button();
            this.info_pnlMain = new System.Windows.Forms.Panel();
            this.info_pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // info_btn01
            // 
            this.info_btn01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.info_btn01.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.info_btn01.Location = new System.Drawing.Point(0, 0);
            this.info_btn01.Name = "info_btn01";
            this.info_btn01.Size = new System.Drawing.Size(586, 30);
            this.info_btn01.TabIndex = 1;
            this.info_btn01.Tag = "mt";
            this.info_btn01.Text = "How to use AlsaTec";
            this.info_btn01.UseVisualStyleBackColor = false;
            // 
            // info_rtbTutorial
            // 
            this.info_rtbTutorial.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.info_rtbTutorial.Location = new System.Drawing.Point(0, 35);
            this.info_rtbTutorial.Name = "info_rtbTutorial";
            this.info_rtbTutorial.ReadOnly = true;
            this.info_rtbTutorial.Size = new System.Drawing.Size(586, 380);
            this.info_rtbTutorial.TabIndex = 2;
            this.info_rtbTutorial.Tag = "rtb";
            this.info_rtbTutorial.Text = "The program works in CorelDRAW, one job per tab. Pick a tab with the buttons along the top.\n\n" +
                "Grading: start a new project from a CDR design and apply grading to make the other sizes, then go on to Variable Data.\n\n" +
                "Variable Data: load a CDR design and an Excel sheet, map the columns to the shirts, then apply names, numbers and sizes and save the output CDR.\n\n" +
                "Media Nesting: open a CDR file and arrange its panels on sheets of the chosen nesting profile, to use as little media as possible.\n\n" +
                "Export: open the nested CDR file, choose an output folder and export the sheets as PDF, EPS, JPG or TIFF; the totals show the files, length and media used.\n\n" +
                "Hot Folder: choose a source folder and a hot folder, analyze the files and copy them to the printer's hot folder in batches.\n\n" +
                "General buttons: Settings (canvas, margins, theme, nesting profile, hot folder and the CorelDRAW installation), Tutorial (this page), Reset All (clears every tab), " +
                "Screenshot (saves a picture of the window), Profile (licence details), Support Zip (input files and the log for reporting), CorelDRAW info and Stop (ends the running job). " +
                "Click the hardware ID to copy it.";
            // 
            // info_btnClose
            // 
            this.info_btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.info_btnClose.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.info_btnClose.Image = global::AlsaTec.Properties.Resources.invalid;
            this.info_btnClose.Location = new System.Drawing.Point(446, 420);
            this.info_btnClose.Name = "info_btnClose";
            this.info_btnClose.Size = new System.Drawing.Size(140, 40);
            this.info_btnClose.TabIndex = 0;
            this.info_btnClose.Tag = "mn";
            this.info_btnClose.Text = "Close";
            this.info_btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.info_btnClose.UseVisualStyleBackColor = false;
            this.info_btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // info_pnlMain
            // 
            this.info_pnlMain.Controls.Add(this.info_btn01);
            this.info_pnlMain.Controls.Add(this.info_rtbTutorial);
            this.info_pnlMain.Controls.Add(this.info_btnClose);
            this.info_pnlMain.Location = new System.Drawing.Point(3, 3);
            this.info_pnlMain.Name = "info_pnlMain";
            this.info_pnlMain.Size = new System.Drawing.Size(587, 460);
            this.info_pnlMain.TabIndex = 0;
            this.info_pnlMain.Tag = "fp";
            // 
            // frmInfo
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(593, 466);
            this.Controls.Add(this.info_pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "fm";
            this.Text = "Tutorial";
            this.Load += new System.EventHandler(this.FrmInfo_Load);
            this.info_pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button info_btn01;
        private System.Windows.Forms.RichTextBox info_rtbTutorial;
        private System.Windows.Forms.Button info_btnClose;
        private System.Windows.Forms.Panel info_pnlMain;
    }
}
