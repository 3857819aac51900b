namespace AlsaTec.User_Controls
{
    partial class CMYKColor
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
            this.txt_C = new System.Windows.Forms.TextBox();
            this.txt_M = new System.Windows.Forms.TextBox();
            this.txt_Y = new System.Windows.Forms.TextBox();
            this.txt_K = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // txt_C
            // 
            this.txt_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_C.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_C.Location = new System.Drawing.Point(140, 0);
            this.txt_C.MaxLength = 3;
            this.txt_C.Name = "txt_C";
            this.txt_C.Size = new System.Drawing.Size(40, 25);
            this.txt_C.TabIndex = 13;
            this.txt_C.TextChanged += new System.EventHandler(this.Txt_C_TextChanged);
            this.txt_C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_C_KeyPress);
            // 
            // txt_M
            // 
            this.txt_M.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_M.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_M.Location = new System.Drawing.Point(180, 0);
            this.txt_M.MaxLength = 3;
            this.txt_M.Name = "txt_M";
            this.txt_M.Size = new System.Drawing.Size(40, 25);
            this.txt_M.TabIndex = 14;
            this.txt_M.TextChanged += new System.EventHandler(this.Txt_C_TextChanged);
            this.txt_M.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_C_KeyPress);
            // 
            // txt_Y
            // 
            this.txt_Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Y.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Y.Location = new System.Drawing.Point(220, 0);
            this.txt_Y.MaxLength = 3;
            this.txt_Y.Name = "txt_Y";
            this.txt_Y.Size = new System.Drawing.Size(40, 25);
            this.txt_Y.TabIndex = 15;
            this.txt_Y.TextChanged += new System.EventHandler(this.Txt_C_TextChanged);
            this.txt_Y.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_C_KeyPress);
            // 
            // txt_K
            // 
            this.txt_K.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_K.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_K.Location = new System.Drawing.Point(260, 0);
            this.txt_K.MaxLength = 3;
            this.txt_K.Name = "txt_K";
            this.txt_K.Size = new System.Drawing.Size(40, 25);
            this.txt_K.TabIndex = 16;
            this.txt_K.TextChanged += new System.EventHandler(this.Txt_C_TextChanged);
            this.txt_K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_C_KeyPress);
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
            this.label4.Text = "C.M.Y.K Value:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(300, 0);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(25, 25);
            this.pnlColor.TabIndex = 17;
            // 
            // CMYKColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlColor);
            this.Controls.Add(this.txt_C);
            this.Controls.Add(this.txt_M);
            this.Controls.Add(this.txt_Y);
            this.Controls.Add(this.txt_K);
            this.Controls.Add(this.label4);
            this.MaximumSize = new System.Drawing.Size(325, 25);
            this.MinimumSize = new System.Drawing.Size(325, 25);
            this.Name = "CMYKColor";
            this.Size = new System.Drawing.Size(325, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txt_C;
        private System.Windows.Forms.TextBox txt_M;
        private System.Windows.Forms.TextBox txt_Y;
        private System.Windows.Forms.TextBox txt_K;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlColor;
    }
}
