using AlsaTec.Classes.VDP;
using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// The row of one size group on the Variable Data tab.
    /// </summary>
    public partial class ShirtManager : UserControl
    {
        public NumericUpDown nudCopies = new NumericUpDown();
        public ShirtInternalData SourceData { get; set; }
        public int TotalCopies { get; }
        public bool IsMappingDone { get; }
        public event EventHandler MappingChanged;
        public event EventHandler ImagePreviewClicked;
        public void LoadShirtManager() { throw new NotImplementedException(); }
        public ShirtInternalData GetUpdatedInternalData() { throw new NotImplementedException(); }
    }
}
