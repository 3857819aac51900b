namespace AlsaTec.Classes.HotFolderManager
{
    public enum CurrentHotFolderStep
    {
        /// <summary>
        /// Ordered from 0. The paused, stopped and completed states follow the start of copying.
        /// </summary>
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_DataAnalyzed,
        Step04_CopyingStart,
        Step05_CopyingStopped,
        Step06_CopyingPaused,
        Step07_CopyingCompleted
    }
}
