using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class CMYKColor : UserControl
    {
        public static CMYKColor GetCMYKColor(int c, int m, int y, int k, bool isreadonly) { throw new NotImplementedException(); }
    }
}
