namespace AlsaTec.Classes.Nesting
{ 
    public enum CurrentNestingStep
    {
        /// <summary>
        /// Starts at 0 and goes in workflow order up to the saved file.
        /// </summary>
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_NestingApplied,
        Step04_FileSaved
    }
}
