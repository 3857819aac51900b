using System.Drawing;

namespace AlsaTec.Properties
{
    /// <summary>
    /// The program's name and button images; the images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static string software_name => "AlsaTec";
        internal static Bitmap save_file => new Bitmap(24, 24);
        internal static Bitmap invalid => new Bitmap(24, 24);
    }
}
