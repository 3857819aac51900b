using AlsaTec.Classes.Grading;
using System;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// The row of one panel on the Grading tab.
    /// </summary>
    public partial class GradingPanelItem : UserControl
    {
        public Panel pnlStampColor = new Panel();
        public GradingPanel SourcePanel { get; }
        public string ShirtSize { get; set; }
        public event EventHandler ImagePreviewClicked;
        public event EventHandler<ApplyColorEventArgs> ApplyColorToAll;
        public GradingPanelItem(GradingPanel sourcePanel) { SourcePanel = sourcePanel; }
        public void LoadGradingPanels(int index) { throw new NotImplementedException(); }
    }
}
