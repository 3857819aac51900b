using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    partial class frmPreview
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        private void InitializeComponent()
        {
            btnPreview = new Button();
            pbxImage = new PictureBox();
            pnlMain = new Panel();
            panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)pbxImage).BeginInit();
            pnlMain.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnPreview
            // 
            btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnPreview.BackColor = Color.Gold;
            btnPreview.FlatAppearance.BorderColor = Color.FromArgb(72, 77, 102);
            btnPreview.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 60, 115);
            btnPreview.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 76, 140);
            btnPreview.FlatStyle = FlatStyle.Flat;
            btnPreview.Font = new Font("Segoe UI", 11F);
            btnPreview.ForeColor = Color.Black;
            btnPreview.ImageAlign = ContentAlignment.MiddleLeft;
            btnPreview.Location = new Point(273, 665);
            btnPreview.Margin = new Padding(0);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(150, 30);
            btnPreview.TabIndex = 31;
            btnPreview.Tag = "mb";
            btnPreview.Text = "Close Preview";
            btnPreview.TextAlign = ContentAlignment.TopCenter;
            btnPreview.UseVisualStyleBackColor = false;
            btnPreview.Click += BtnPreview_Click;
            // 
            // pbxImage
            // 
            pbxImage.BackColor = Color.White;
            pbxImage.Location = new Point(1, 1);
            pbxImage.Name = "pbxImage";
            pbxImage.Size = new Size(694, 655);
            pbxImage.SizeMode = PictureBoxSizeMode.StretchImage;
            pbxImage.TabIndex = 32;
            pbxImage.TabStop = false;
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(pbxImage);
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(696, 660);
            pnlMain.TabIndex = 33;
            // 
            // panel1
            // 
            panel1.Controls.Add(pnlMain);
            panel1.Controls.Add(btnPreview);
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(698, 700);
            panel1.TabIndex = 34;
            panel1.Tag = "fp";
            // 
            // frmPreview
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(704, 706);
            Controls.Add(panel1);
            ForeColor = Color.Coral;
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmPreview";
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "fm";
            Text = "Preview";
            Load += FrmPreview_Load;
            ((System.ComponentModel.ISupportInitialize)pbxImage).EndInit();
            pnlMain.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Button btnPreview;
        private PictureBox pbxImage;
        private Panel pnlMain;
        private Panel panel1;
    }
}
