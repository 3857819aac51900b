/*
 * Shows an image in a borderless window, scaled to fit inside pnlMain with its aspect ratio kept
 * and centred there. The constructor only stores the image; the Load handler assigns it, sizes the
 * picture box, and then applies the theme.
 */
using AlsaTec.Classes.Themes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    public partial class frmPreview : Form
    {
        private Image _img;

        public frmPreview(Image img)
        {
            InitializeComponent();

            _img = img;
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmPreview_Load(object sender, EventArgs e)
        {
            pbxImage.Image = _img;

            ResizePictureBox();

            ThemeManager.ApplyTheme(this);
        }

        private void ResizePictureBox()
        {
            // With no image, the picture box keeps its designer size and position.
            if (_img == null || pnlMain == null) return;

            int imgW = _img.Width;
            int imgH = _img.Height;

            if (imgW <= 0 || imgH <= 0) return;
                        
            // The 4 pixels keep a small margin. For example, with pnlMain at 696x660 and a
            // 1384x656 image, scaleX is 0.5 and scaleY is 1. The smaller value, 0.5, gives a
            // 692x328 box placed at left 2 and top 166.
            double scaleX = (pnlMain.Width - 4) / (double)imgW;
            double scaleY = (pnlMain.Height - 4) / (double)imgH;
            double scale = Math.Min(scaleX, scaleY);

            int newW = (int)(imgW * scale);
            int newH = (int)(imgH * scale);

            pbxImage.Width = newW;
            pbxImage.Height = newH;
            pbxImage.SizeMode = PictureBoxSizeMode.StretchImage;

            pbxImage.Left = (pnlMain.Width - newW) / 2;
            pbxImage.Top = (pnlMain.Height - newH) / 2;            
            pbxImage.Image = _img;

            pbxImage.Invalidate();
            pbxImage.Update();
        }
    }
}
