using AlsaTec.User_Controls;
using Corel.Interop.VGCore;

namespace AlsaTec.Classes.Grading
{
    /// <summary>
    /// A size to create from a panel: the change in width and height, in DefaultScaleType units.
    /// </summary>
    public class AdditionalSize
    {
        public string SizeName { get; set; }
        public string PanelName { get; set; }
        public Shape SourceShape { get; set; }
        public ScaleType DefaultScaleType { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
