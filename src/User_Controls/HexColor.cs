using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class HexColor : UserControl
    {
        public HexColor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a control and fills in its box, swatch and optional read-only state.
        /// </summary>
        public static HexColor GetHexColor(string hex, bool isreadonly)
        {
            HexColor control = new HexColor();
            control.LoadColor(hex, isreadonly);
            return control;
        }

        public string ColorData_Hex { get; set; }

        public void LoadColor(string hex, bool Isreadonly)
        {
            this.txt_Hex.Text = hex;
            this.ColorData_Hex = hex;

            // Accepts the value with or without its leading '#'.
            this.pnlColor.BackColor = ColorTranslator.FromHtml(hex.StartsWith("#") ? hex : "#" + hex);

            if (Isreadonly)
            {
                this.txt_Hex.ReadOnly = true;
            }
        }

        private void Txt_Hex_TextChanged(object sender, EventArgs e)
        {
            if (this.txt_Hex.Text != "")
            {
                this.ColorData_Hex = this.txt_Hex.Text;
            }
        }

        private void Txt_Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits, '#' and control keys reach the box.
            e.Handled = !Uri.IsHexDigit(e.KeyChar) && e.KeyChar != '#' && !char.IsControl(e.KeyChar);
        }
    }
}
