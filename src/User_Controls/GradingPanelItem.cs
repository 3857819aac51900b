/*
 * Shows one grading panel as a row and writes the user's stamp choices straight back to the
 * GradingPanel it wraps. The owner creates the row with a panel, sets ShirtSize, then calls
 * LoadGradingPanels. That call fills the labels, asks CorelDRAW for preview images of the panel
 * and of each PowerClip shape, and adds a PowerClipObject for each shape. The stamp colour and the
 * Size Stamp box update SourcePanel as soon as they change. Preview and Apply to All only raise
 * events for the owner to handle.
 */
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Grading;
using AlsaTec.Classes.Themes;
using Corel.Interop.VGCore;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// The row of one panel on the Grading tab: its preview, stamp colour, stamp choice and the
    /// PowerClip contents.
    /// </summary>
    public partial class GradingPanelItem : UserControl
    {
        /// <summary>
        /// Shared with the owner: the row changes this object's stamp colour and flag in place and
        /// keeps no copies.
        /// </summary>
        public GradingPanel SourcePanel { get; }
        public string ShirtSize { get; set; }
        public event EventHandler ImagePreviewClicked;
        public event EventHandler<ApplyColorEventArgs> ApplyColorToAll;

        public GradingPanelItem(GradingPanel sourcePanel)
        {
            InitializeComponent();
            SourcePanel = sourcePanel;
        }

        /// <summary>
        /// Fills the row from its panel; index is the panel's 1-based number. Runs on the worker
        /// thread before the row is added to the list, so no handle exists yet.
        /// </summary>
        public void LoadGradingPanels(int index)
        {
            // Index 3 shows as "03"; numbers of 100 or more keep all their digits.
            btnCount.Text = index.ToString("00");
            btnPanelName.Text = SourcePanel.PanelName;
            btnSize.Text = ShirtSize;
            // Width and height of the Corel shape, rounded to two places; for example 210.456 by
            // 297 gives "210.46 X 297".
            btnDimension.Text = Math.Round(SourcePanel.SourcePanel.SizeWidth, 2) + " X " + Math.Round(SourcePanel.SourcePanel.SizeHeight, 2);
            pnlStampColor.BackColor = SourcePanel.SelectedStampColor;
            // If the value changes, this fires CheckedChanged, which only writes the same flag
            // back to SourcePanel.
            chkStampRequired.Checked = SourcePanel.IsStampRequired;
            pbxPreview.Image = ExportImage(SourcePanel.SourcePanel);
            // PowerClip numbers start at 1 in each row and follow the order of PowerclipShapes.
            int count = 1;
            foreach (PowerClipData data in SourcePanel.PowerclipShapes)
            {
                // The image is also stored on the data object, so it stays available to anything
                // holding that PowerClipData.
                data.SourceShapeImage = ExportImage(data.SourceShape);
                PowerClipObject pco = new PowerClipObject { SourceData = data, Count = count++ };
                pco.LoadPowerClipData();
                flpPowerClips.Controls.Add(pco);
            }
            // The theme is applied last so that it also reaches the PowerClipObjects just added.
            ThemeManager.ApplyTheme(this);
        }

        /// <summary>
        /// A small picture of the shape, exported by CorelDRAW at 30 dpi through a temporary JPEG.
        /// </summary>
        private static Image ExportImage(Shape shape)
        {
            Document doc = CorelSessionManager.GetApplication().ActiveDocument;
            // A Guid name keeps repeated exports from overwriting one another in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            try
            {
                // The export range is the selection, so the selection is cleared first and only
                // this shape is exported.
                doc.ClearSelection();
                shape.AddToSelection();
                doc.Export(path, cdrFilter.cdrJPEG, cdrExportRange.cdrSelection, new StructExportOptions { ResolutionX = 30, ResolutionY = 30, ImageType = cdrImageType.cdrRGBColorImage });
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (var img = Image.FromStream(stream))
                {
                    // The Bitmap copy frees the image from the stream, which GDI+ otherwise needs
                    // open for the image's lifetime. This lets the stream close and the file be
                    // deleted.
                    return new Bitmap(img);
                }
            }
            finally
            {
                // Runs on success or failure. The selection is left empty rather than restored,
                // and File.Delete does not throw if the export never created the file.
                doc.ClearSelection();
                File.Delete(path);
            }
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Clicks on pbxPreview are also wired here, so both raise the same event.
            ImagePreviewClicked?.Invoke(this, EventArgs.Empty);
        }

        private void PnlStampColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog { Color = pnlStampColor.BackColor })
            {
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    // The chained assignment keeps the swatch and the panel's colour equal;
                    // cancelling the dialog changes neither.
                    pnlStampColor.BackColor = SourcePanel.SelectedStampColor = cd.Color;
                }
            }
        }

        private void BtnApplyColorToAll_Click(object sender, EventArgs e)
        {
            // Sends the swatch's current colour; the row does not apply it to other panels itself.
            ApplyColorToAll?.Invoke(this, new ApplyColorEventArgs { SelectedColor = pnlStampColor.BackColor });
        }

        private void ChkStampRequired_CheckedChanged(object sender, EventArgs e)
        {
            SourcePanel.IsStampRequired = chkStampRequired.Checked;
        }
    }
}
