using System.Collections.Generic;

namespace AlsaTec.Classes.Settings
{
    /// <summary>
    /// The user's settings, saved as JSON by SettingsManager. Sizes are in the document's units.
    /// </summary>
    public class AppSettings
    {
        public string CorelFolderPath { get; set; } = "";
        public string CorelDrawVersion { get; set; } = "";
        /// <summary>
        /// Index into ThemeFactory's themes.
        /// </summary>
        public int CurrentTheme { get; set; }
        public string HotFolderPath { get; set; } = "";
        public bool IsTutorialShown { get; set; }
        public int ScaleFactor { get; set; } = 100;
        public int CanvasWidth { get; set; } = 1000;
        public int CanvasHeight { get; set; } = 1500;
        public int Margin01 { get; set; } = 1;
        public int Margin02 { get; set; } = 2;
        /// <summary>
        /// Seconds to wait between copies while variable data is applied.
        /// </summary>
        public int VdmDelay { get; set; }
        /// <summary>
        /// Text of the placeholder that receives the order ID or the size stamp.
        /// </summary>
        public string FixedFieldName { get; set; } = "";
        /// <summary>
        /// Index into NestingProfilesData.
        /// </summary>
        public int SelectedNestingProfile { get; set; }
        public List<string> NestingProfilesData { get; set; } = new List<string>();
    }
}
