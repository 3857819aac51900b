using Clipper2Lib;
using System.Drawing;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// A panel's outline in scaled integer points with its size, position and preview, kept so a
    /// panel of the same name and size is not traced again.
    /// </summary>
    public class ExistingPanelPointData
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public string SizeLabel { get; set; }
        public string ObjectName { get; set; }
        public Path64 PathData { get; set; }
        public Bitmap SourceImage { get; set; }

        /// <summary>
        /// Draws PathData into SourceImage the way NestingPanel draws its preview.
        /// </summary>
        public void DrawSinglePath64ToImage(double scale, int padding)
        {
            var panel = new NestingPanel();
            panel.DrawSinglePath64ToImage(PathData, SizeLabel, scale, padding);
            SourceImage = panel.SourceShapeImageNew;
        }
    }
}
