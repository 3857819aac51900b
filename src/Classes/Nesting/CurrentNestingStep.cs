namespace AlsaTec.Classes.Nesting
{ 
    /// <summary>
    /// Starts at 0 and goes in workflow order up to the saved file.
    /// </summary>
    public enum CurrentNestingStep
    {
        Step00_NotStarted = 0, // a new manager's state, the same value as the not-loaded step
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_NestingApplied,
        Step04_FileSaved
    }
}
