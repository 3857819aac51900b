/*
 * Shows one PowerClipData record as a card: record number, rounded shape size, shape name, a
 * Yes/No scalable choice and the shape image fitted into a framed panel. Callers set Count and
 * SourceData first, then call LoadPowerClipData, which copies the values into the controls, sizes
 * the picture box through ResizePictureBox and applies the theme. Choosing Yes or No writes back
 * into SourceData.IsScalable, so the control edits the record in place.
 */
using AlsaTec.Classes.Grading;
using AlsaTec.Classes.Themes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    public partial class PowerClipObject : UserControl
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerClipObject"/> class.
        /// </summary>
        public PowerClipObject()
        {
            InitializeComponent();
        }

        #endregion

        #region Members

        /// <summary>
        /// Record Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Data of the object
        /// </summary>
        public PowerClipData SourceData { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Load data in the control
        /// </summary>
        public void LoadPowerClipData()
        {


            // Off the UI thread the same steps run through Invoke and the method returns, so both
            // copies must be kept alike.
            if (this.InvokeRequired)
            {

                this.Invoke(new MethodInvoker(() =>
                  {
                      btnCount.Text = this.Count.ToString();
                      // Width and height are rounded to two decimals, so 10.456 and 5.2 show as
                      // "10.46 X 5.2".
                      btnDimension.Text = Math.Round(SourceData.SourceShape.SizeWidth, 2) + " X " + Math.Round(SourceData.SourceShape.SizeHeight, 2);
                      btnPanelName.Text = SourceData.SourceShapeName;
                      // No is checked only when IsScalable is false, so clearing a checked Yes
                      // cannot overwrite the value before it is read. Checking Yes afterwards
                      // clears No and raises RdbScalableYes_CheckedChanged, which writes the same
                      // value back.
                      rdbScalableNo.Checked = !SourceData.IsScalable;
                      rdbScalableYes.Checked = SourceData.IsScalable;
                      pbxPowerClipObject.Image = SourceData.SourceShapeImage;
                      ResizePictureBox();
                      ThemeManager.ApplyTheme(this);
                  }));


                return;
            }
            btnCount.Text = this.Count.ToString();
            btnDimension.Text = Math.Round(SourceData.SourceShape.SizeWidth, 2) + " X " + Math.Round(SourceData.SourceShape.SizeHeight, 2);
            btnPanelName.Text = SourceData.SourceShapeName;
            rdbScalableNo.Checked = !SourceData.IsScalable;
            rdbScalableYes.Checked = SourceData.IsScalable;
            pbxPowerClipObject.Image = SourceData.SourceShapeImage;

            ResizePictureBox();
            ThemeManager.ApplyTheme(this);

        }

        /// <summary>
        /// Scales the picture box to the largest size that keeps the image's aspect ratio inside
        /// pnlImage, then centers it. For a 200x100 image in the 126x129 panel, the image ratio 2
        /// exceeds about 0.98, so the scale is 126/200 = 0.63, giving 126x63 at Left 0, Top 33.
        /// </summary>
        private void ResizePictureBox()
        {
            int imageHeight = SourceData.SourceShapeImage.Height;
            int imageWidth = SourceData.SourceShapeImage.Width;

            // An image with a zero side has no aspect ratio, so the box keeps its current size and
            // place.
            if (imageWidth <= 0 || imageHeight <= 0)
                return;

            // Get aspect ratios
            double panelAspectRatio = (double)pnlImage.Width / pnlImage.Height;
            double imageAspectRatio = (double)imageWidth / imageHeight;

            double resizeRatio;

            if (imageAspectRatio > panelAspectRatio)
            {
                // Image is wider — fit by width
                resizeRatio = (double)pnlImage.Width / imageWidth;
            }
            else
            {
                // Image is taller — fit by height
                resizeRatio = (double)pnlImage.Height / imageHeight;
            }

            // The int casts truncate the scaled sides.
            int finalWidth = (int)(imageWidth * resizeRatio);
            int finalHeight = (int)(imageHeight * resizeRatio);

            pbxPowerClipObject.Width = finalWidth;
            pbxPowerClipObject.Height = finalHeight;
            pbxPowerClipObject.SizeMode = PictureBoxSizeMode.StretchImage;
            pbxPowerClipObject.Invalidate();
            // Update repaints at once instead of waiting for the next paint message.
            pbxPowerClipObject.Update();

            // Center the image in the panel
            pbxPowerClipObject.Left = (pnlImage.Width - pbxPowerClipObject.Width) / 2;
            pbxPowerClipObject.Top = (pnlImage.Height - pbxPowerClipObject.Height) / 2;
        }

        #endregion

        #region Control Events
        private void RdbScalableNo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void RdbScalableYes_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share flowLayoutPanel1, so checking No unchecks Yes and this handler
            // then stores false; the No handler needs no code of its own.
            SourceData.IsScalable = rdbScalableYes.Checked;
        }
        private void PnlChangeBackground_Paint(object sender, PaintEventArgs e)
        {

        }
        private void PnlChangeBackground_Click(object sender, EventArgs e)
        {
            Random random = new Random();

            // Each click builds a new Random and gives the picture box a fresh RGB background
            // color.
            pbxPowerClipObject.BackColor = Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
        }
        #endregion
    }
}
