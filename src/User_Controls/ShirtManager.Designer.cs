namespace AlsaTec.User_Controls
{
    partial class ShirtManager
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flpHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSizeLabel = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnCopies = new System.Windows.Forms.Button();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.flpDataMappers = new System.Windows.Forms.FlowLayoutPanel();
            this.flpMain.SuspendLayout();
            this.flpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpMain.Controls.Add(this.flpHeader);
            this.flpMain.Controls.Add(this.flpDataMappers);
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(1012, 36);
            this.flpMain.TabIndex = 0;
            this.flpMain.WrapContents = false;
            // 
            // flpHeader
            // 
            this.flpHeader.Controls.Add(this.btnSizeLabel);
            this.flpHeader.Controls.Add(this.btnPreview);
            this.flpHeader.Controls.Add(this.btnCopies);
            this.flpHeader.Controls.Add(this.nudCopies);
            this.flpHeader.Location = new System.Drawing.Point(2, 2);
            this.flpHeader.Margin = new System.Windows.Forms.Padding(2);
            this.flpHeader.Name = "flpHeader";
            this.flpHeader.Size = new System.Drawing.Size(1008, 32);
            this.flpHeader.TabIndex = 0;
            this.flpHeader.Tag = "up";
            // 
            // btnSizeLabel
            // 
            this.btnSizeLabel.BackColor = System.Drawing.Color.Gold;
            this.btnSizeLabel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnSizeLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSizeLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnSizeLabel.ForeColor = System.Drawing.Color.Black;
            this.btnSizeLabel.Location = new System.Drawing.Point(0, 0);
            this.btnSizeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnSizeLabel.Name = "btnSizeLabel";
            this.btnSizeLabel.Size = new System.Drawing.Size(140, 30);
            this.btnSizeLabel.TabIndex = 0;
            this.btnSizeLabel.TabStop = false;
            this.btnSizeLabel.Tag = "ma";
            this.btnSizeLabel.UseVisualStyleBackColor = false;
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Gold;
            this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 60, 115);
            this.btnPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 76, 140);
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnPreview.ForeColor = System.Drawing.Color.Black;
            this.btnPreview.Location = new System.Drawing.Point(140, 0);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 30);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.TabStop = false;
            this.btnPreview.Tag = "mb";
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.BtnPreview_Click);
            // 
            // btnCopies
            // 
            this.btnCopies.BackColor = System.Drawing.Color.Transparent;
            this.btnCopies.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.btnCopies.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopies.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnCopies.ForeColor = System.Drawing.Color.Black;
            this.btnCopies.Location = new System.Drawing.Point(240, 0);
            this.btnCopies.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopies.Name = "btnCopies";
            this.btnCopies.Size = new System.Drawing.Size(80, 30);
            this.btnCopies.TabIndex = 2;
            this.btnCopies.TabStop = false;
            this.btnCopies.Tag = "mt";
            this.btnCopies.Text = "Copies:";
            this.btnCopies.UseVisualStyleBackColor = false;
            // 
            // nudCopies
            // 
            this.nudCopies.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.nudCopies.Location = new System.Drawing.Point(320, 0);
            this.nudCopies.Margin = new System.Windows.Forms.Padding(0);
            this.nudCopies.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(80, 29);
            this.nudCopies.TabIndex = 3;
            this.nudCopies.Tag = "nud";
            this.nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.ValueChanged += new System.EventHandler(this.NudCopies_ValueChanged);
            // 
            // flpDataMappers
            // 
            this.flpDataMappers.AutoSize = true;
            this.flpDataMappers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpDataMappers.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDataMappers.Location = new System.Drawing.Point(0, 36);
            this.flpDataMappers.Margin = new System.Windows.Forms.Padding(0);
            this.flpDataMappers.Name = "flpDataMappers";
            this.flpDataMappers.Size = new System.Drawing.Size(0, 0);
            this.flpDataMappers.TabIndex = 1;
            this.flpDataMappers.WrapContents = false;
            // 
            // ShirtManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(190, 195, 200);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ShirtManager";
            this.Size = new System.Drawing.Size(1014, 38);
            this.Tag = "um";
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            this.flpHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.FlowLayoutPanel flpHeader;
        private System.Windows.Forms.Button btnSizeLabel;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnCopies;
        public System.Windows.Forms.NumericUpDown nudCopies;
        private System.Windows.Forms.FlowLayoutPanel flpDataMappers;
    }
}
