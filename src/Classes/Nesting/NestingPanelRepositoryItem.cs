/*
 * Keeps a panel's name, parent size label and preview bitmap together as plain data with no
 * behaviour.
 */
using Corel.Interop.VGCore;
using System.Drawing;
using System.Drawing.Imaging;
using Bitmap = System.Drawing.Bitmap;

namespace AlsaTec.Classes.Nesting
{
    class NestingPanelRepositoryItem
    {
        public string PanelName { get; set; }
        public string ParentSize { get; set; }
        public Bitmap PanelImage { get; set; }
    }
}
