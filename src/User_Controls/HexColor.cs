using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class HexColor : UserControl
    {
        public static HexColor GetHexColor(string hex, bool isreadonly) { throw new NotImplementedException(); }
    }
}
