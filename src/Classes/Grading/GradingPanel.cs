/*
 * Plain data for one panel on the grading page: the panel shape with its size and position, its
 * background and PowerClip pattern shapes with their sizes, the shapes taken out of the PowerClip,
 * the sizes to create from it, and its stamp settings. It has no behaviour of its own.
 */
using Corel.Interop.VGCore;
using System.Collections.Generic;

namespace AlsaTec.Classes.Grading
{
    /// <summary>
    /// One panel of a shirt: its background, PowerClip pattern and contents, stamp, and the sizes
    /// to create from it.
    /// </summary>
    public class GradingPanel
    {
        public string PanelName { get; set; }
        public Shape LabelSourcePanel { get; set; }
        public double PanelWidth { get; set; }
        public double PanelHeight { get; set; }
        public Shape SourcePanel { get; set; }
        public double Background_Width { get; set; }
        public double Background_Height { get; set; }
        public Shape Background_SourcePanel { get; set; }
        public Shape Pattern_SourcePanel { get; set; }
        public double Pattern_Width { get; set; }
        public double Pattern_Height { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public string ObjectNameForStamp { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so entries can be added straight away.
        /// </summary>
        public List<PowerClipData> PowerclipShapes { get; set; } = new List<PowerClipData>();
        public List<AdditionalSize> AdditionalSizesList { get; set; } = new List<AdditionalSize>();
        public bool IsStampRequired { get; set; }
        /// <summary>
        /// Black unless a colour is chosen.
        /// </summary>
        public System.Drawing.Color SelectedStampColor { get; set; } = System.Drawing.Color.Black;
    }
}
