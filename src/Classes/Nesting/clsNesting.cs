using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// One media-nesting session.
    /// </summary>
    public class clsNesting
    {
        public CurrentNestingStep CurrentStep { get; set; }
        public List<ExistingPanelPointData> ExistingPointsData { get; set; }
        public string InputCDRFile { get; set; }
        public string TempFilePath { get; }
        public Button lblCurrentStep { get; set; }
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public FlowLayoutPanel nesting_flpMediaNestingItems { get; set; }
        public RichTextBox rtbLog { get; set; }
        public Button btnStopWork { get; set; }
        public ProgressBar pbrProgress { get; set; }
        public Panel nesting_pnlMain { get; set; }
        public clsNestingProfile SelectedProfile { get; set; }

        public void LoadNestingData() { throw new NotImplementedException(); }
        public void StartMediaNesting() { throw new NotImplementedException(); }
        public void CombineAllNestingPanels() { throw new NotImplementedException(); }
        public void LoadNestingItemViewers() { throw new NotImplementedException(); }
        public void CombineNestingItemViewers() { throw new NotImplementedException(); }
        public void CombineSameSizeNestingItemViewers() { throw new NotImplementedException(); }
        public void SaveOutputFile() { throw new NotImplementedException(); }
    }
}
