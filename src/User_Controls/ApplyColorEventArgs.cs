using System;
using System.Drawing;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// The stamp colour that a panel row asks to apply to every panel.
    /// </summary>
    public class ApplyColorEventArgs : EventArgs
    {
        public Color SelectedColor { get; set; }
    }
}
