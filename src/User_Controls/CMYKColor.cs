/*
 * Shows a CMYK colour as four numeric boxes plus a swatch, and keeps the current numbers in the
 * ColorData properties. GetCMYKColor builds a control and calls LoadColor, which fills the boxes,
 * the properties and the swatch, and can lock the boxes. After that, edits in any box go through
 * the shared TextChanged handler back into the properties. Only LoadColor paints the swatch, so
 * typing changes the numbers but not the colour shown.
 */
using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class CMYKColor : UserControl
    {
        public CMYKColor()
        {
            InitializeComponent();
        }

        public static CMYKColor GetCMYKColor(int c, int m, int y, int k, bool isreadonly)
        {
            CMYKColor control = new CMYKColor();
            control.LoadColor(c, m, y, k, isreadonly);
            return control;
        }

        public int ColorData_C { get; set; }
        public int ColorData_M { get; set; }
        public int ColorData_Y { get; set; }
        public int ColorData_K { get; set; }

        public void LoadColor(int c, int m, int y, int k, bool Isreadonly)
        {
            this.txt_C.Text = c.ToString();
            this.txt_M.Text = m.ToString();
            this.txt_Y.Text = y.ToString();
            this.txt_K.Text = k.ToString();

            // Setting the boxes above fires TextChanged, which may already have read a mix of new
            // and old box values. These assignments fix the final state.
            this.ColorData_C = c;
            this.ColorData_M = m;
            this.ColorData_Y = y;
            this.ColorData_K = k;

            // The swatch is ColorHelper's RGB of the 0–100 percentages, as GradingManager converts.
            ColorHelper.RGB rgb = ColorHelper.ColorConverter.CmykToRgb(new ColorHelper.CMYK((byte)c, (byte)m, (byte)y, (byte)k));
            this.pnlColor.BackColor = System.Drawing.Color.FromArgb(rgb.R, rgb.G, rgb.B);

            // Passing false never clears ReadOnly, so a control that was locked once stays locked
            // on later loads.
            if (Isreadonly)
            {
                this.txt_C.ReadOnly = true;
                this.txt_M.ReadOnly = true;
                this.txt_Y.ReadOnly = true;
                this.txt_K.ReadOnly = true;
            }
        }

        /// <summary>
        /// All four boxes share this handler; the values update only when no box is empty, and a
        /// failed conversion keeps the previous values.
        /// </summary>
        private void Txt_C_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txt_C.Text != "" && this.txt_M.Text != "" && this.txt_Y.Text != "" && this.txt_K.Text != "")
                {
                    // The assignments run in order. If a later box fails to convert, the
                    // properties assigned before it keep their new values.
                    this.ColorData_C = Convert.ToInt32(this.txt_C.Text);
                    this.ColorData_M = Convert.ToInt32(this.txt_M.Text);
                    this.ColorData_Y = Convert.ToInt32(this.txt_Y.Text);
                    this.ColorData_K = Convert.ToInt32(this.txt_K.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Txt_C_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through, and with MaxLength 3 a
            // typed value is at most 999. Pasted text is not filtered here and reaches the
            // conversion in TextChanged.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
