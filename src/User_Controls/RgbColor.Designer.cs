namespace AlsaTec.User_Controls
{
    partial class RgbColor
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
            this.txt_G = new System.Windows.Forms.TextBox();
            this.txt_B = new System.Windows.Forms.TextBox();
            this.txt_R = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // txt_G
            // 
            this.txt_G.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_G.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_G.Location = new System.Drawing.Point(186, 0);
            this.txt_G.MaxLength = 3;
            this.txt_G.Name = "txt_G";
            this.txt_G.Size = new System.Drawing.Size(46, 25);
            this.txt_G.TabIndex = 14;
            this.txt_G.TextChanged += new System.EventHandler(this.Txt_R_TextChanged);
            this.txt_G.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_R_KeyPress);
            // 
            // txt_B
            // 
            this.txt_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_B.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_B.Location = new System.Drawing.Point(232, 0);
            this.txt_B.MaxLength = 3;
            this.txt_B.Name = "txt_B";
            this.txt_B.Size = new System.Drawing.Size(48, 25);
            this.txt_B.TabIndex = 15;
            this.txt_B.TextChanged += new System.EventHandler(this.Txt_R_TextChanged);
            this.txt_B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_R_KeyPress);
            // 
            // txt_R
            // 
            this.txt_R.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_R.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_R.Location = new System.Drawing.Point(140, 0);
            this.txt_R.MaxLength = 3;
            this.txt_R.Name = "txt_R";
            this.txt_R.Size = new System.Drawing.Size(46, 25);
            this.txt_R.TabIndex = 13;
            this.txt_R.TextChanged += new System.EventHandler(this.Txt_R_TextChanged);
            this.txt_R.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_R_KeyPress);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 25);
            this.label4.TabIndex = 12;
            this.label4.Text = "R.G.B Value:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(280, 0);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(25, 25);
            this.pnlColor.TabIndex = 16;
            // 
            // RgbColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlColor);
            this.Controls.Add(this.txt_G);
            this.Controls.Add(this.txt_B);
            this.Controls.Add(this.txt_R);
            this.Controls.Add(this.label4);
            this.MaximumSize = new System.Drawing.Size(305, 25);
            this.MinimumSize = new System.Drawing.Size(305, 25);
            this.Name = "RgbColor";
            this.Size = new System.Drawing.Size(305, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txt_G;
        private System.Windows.Forms.TextBox txt_B;
        private System.Windows.Forms.TextBox txt_R;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlColor;
    }
}
