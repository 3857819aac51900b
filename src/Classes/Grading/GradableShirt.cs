using Corel.Interop.VGCore;
using System.Collections.Generic;

namespace AlsaTec.Classes.Grading
{
    /// <summary>
    /// One shirt (a top-level group) on the grading page, with its panels.
    /// </summary>
    public class GradableShirt
    {
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public string ShirtSize { get; set; }
        /// <summary>
        /// The text shape that shows the shirt's size.
        /// </summary>
        public Shape LabelSourcePanel { get; set; }
        public string Background_Name { get; set; }
        public List<GradingPanel> ShirtPanels { get; set; } = new List<GradingPanel>();
    }
}
