namespace AlsaTec.Classes.Export
{
    public enum CurrentExportingStep
    {
        /// <summary>
        /// Steps start at 0 and rise in order, so their values can be compared.
        /// </summary>
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_ExportingDone,
        Step04_FileSaved
    }
}
