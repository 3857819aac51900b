using AlsaTec.Classes.Themes;
using AlsaTec.Classes.VDP;
using Corel.Interop.VGCore;
using System;
using System.Linq;
using System.Windows.Forms;

namespace AlsaTec.User_Controls
{
    /// <summary>
    /// The row of one size group on the Variable Data tab: its label, preview, copies and one
    /// DataMapper per editable text.
    /// </summary>
    public partial class ShirtManager : UserControl
    {
        public ShirtInternalData SourceData { get; set; }
        public int TotalCopies { get { return (int)nudCopies.Value; } }
        /// <summary>
        /// Done when every text's DataMapper is done; a group without editable texts is done.
        /// </summary>
        public bool IsMappingDone { get { return flpDataMappers.Controls.OfType<DataMapper>().All(i => i.IsMappingDone); } }
        public event EventHandler MappingChanged;
        public event EventHandler ImagePreviewClicked;

        public ShirtManager()
        {
            InitializeComponent();
        }

        public void LoadShirtManager()
        {
            string label = SourceData.ShapeLabel.Text.get_Contents(cdrTextFrames.cdrNativeText);
            btnSizeLabel.Text = label;
            for (int i = 0; i < SourceData.AllDataList.Count; i++)
            {
                var dm = new DataMapper { SourceData = SourceData.AllDataList[i], ExcelLabelData = SourceData.ExcelLabelData, ParentLabel = label };
                dm.SetCount(i + 1);
                // Added and subscribed before loading: LoadDataMapper raises both events when
                // there is no Excel data.
                flpDataMappers.Controls.Add(dm);
                dm.MappingChanged += Dm_MappingChanged;
                dm.NumberOfCopiesChanged += Dm_NumberOfCopiesChanged;
                dm.LoadDataMapper();
            }
            ThemeManager.ApplyTheme(this);
        }

        /// <summary>
        /// Writes every DataMapper's choices into SourceData and sets its TotalCopies from the
        /// copies box.
        /// </summary>
        public ShirtInternalData GetUpdatedInternalData()
        {
            foreach (var dm in flpDataMappers.Controls.OfType<DataMapper>())
            {
                dm.GetUpdatedShapesDetailedData();
            }
            SourceData.TotalCopies = TotalCopies;
            return SourceData;
        }

        private void Dm_MappingChanged(object sender, EventArgs e)
        {
            if (MappingChanged != null) MappingChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The copies follow the longest mapped column; with no column mapped the box keeps its
        /// value for the user to set.
        /// </summary>
        private void Dm_NumberOfCopiesChanged(object sender, EventArgs e)
        {
            int copies = flpDataMappers.Controls.OfType<DataMapper>().Max(i => i.NumberOfCopies);
            if (copies > 0) nudCopies.Value = Math.Min(copies, nudCopies.Maximum);
        }

        private void NudCopies_ValueChanged(object sender, EventArgs e)
        {
            if (MappingChanged != null) MappingChanged.Invoke(this, EventArgs.Empty);
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (ImagePreviewClicked != null) ImagePreviewClicked.Invoke(this, EventArgs.Empty);
        }
    }
}
