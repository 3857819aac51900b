using Corel.Interop.VGCore;
using System.Drawing;

namespace AlsaTec.Classes.Grading
{
    /// <summary>
    /// One shape taken out of a panel's PowerClip.
    /// </summary>
    public class PowerClipData
    {
        public Shape SourceShape { get; set; }
        public string SourceShapeName { get; set; }
        public bool IsScalable { get; set; }
        public bool IsStampSourceShape { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Image SourceShapeImage { get; set; }
    }
}
