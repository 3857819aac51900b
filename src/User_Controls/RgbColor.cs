/*
 * Shows an RGB color as three digit-only boxes beside a swatch on a fixed 305x25 strip. LoadColor
 * fills the boxes, the ColorData properties and the swatch; later typing updates only the
 * properties.
 */
using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class RgbColor : UserControl
    {
        public RgbColor()
        {
            InitializeComponent();
        }

        public static RgbColor GetRGBColor(int r, int g, int b, bool isreadonly)
        {
            RgbColor control = new RgbColor()
            {
                ColorData_R = r,
                ColorData_G = g,
                ColorData_B = b
            };

            control.LoadColor(r, g, b, isreadonly);


            return control;

        }


        public int ColorData_R { get; set; }
        public int ColorData_G { get; set; }
        public int ColorData_B { get; set; }

        /// <summary>
        /// Each component must be 0 to 255, or Color.FromArgb throws. Setting the boxes raises
        /// TextChanged, which may store a mix of new and old values; the assignments below settle
        /// all three. Passing false leaves ReadOnly as it was.
        /// </summary>
        public void LoadColor(int r, int g, int b, bool Isreadonly)
        {
            this.txt_R.Text = r.ToString();
            this.txt_G.Text = g.ToString();
            this.txt_B.Text = b.ToString();

            this.ColorData_R = r;
            this.ColorData_G = g;
            this.ColorData_B = b;

            this.pnlColor.BackColor = System.Drawing.Color.FromArgb(r, g, b);

            if (Isreadonly)
            {
                this.txt_R.ReadOnly = true;
                this.txt_G.ReadOnly = true;
                this.txt_B.ReadOnly = true;
            }


        }

        private void Txt_R_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by all three boxes; an empty box skips the update, and text Convert
                // cannot parse is caught, keeping the previous values.
                if (this.txt_R.Text != "" && this.txt_G.Text != "" && this.txt_B.Text != "")
                {

                    int r = Convert.ToInt32(this.txt_R.Text), g = Convert.ToInt32(this.txt_G.Text), b = Convert.ToInt32(this.txt_B.Text);
                    this.ColorData_R = r;
                    this.ColorData_G = g;
                    this.ColorData_B = b;
                }

            }
            catch (Exception)
            {


            }


        }

        private void Txt_R_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the box.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }

}
