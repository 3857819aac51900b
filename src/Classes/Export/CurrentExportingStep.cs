namespace AlsaTec.Classes.Export
{
    /// <summary>
    /// Steps start at 0 and rise in order, so their values can be compared.
    /// </summary>
    public enum CurrentExportingStep
    {
        Step00_NotStarted = 0, // a new manager's state, the same value as the not-loaded step
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_ExportingDone,
        Step04_FileSaved
    }
}
