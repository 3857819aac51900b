/*
 * Stages of a hot folder run: loading, analysis, then copying started, stopped, paused or
 * completed.
 */
namespace AlsaTec.Classes.HotFolderManager
{
    public enum CurrentHotFolderStep
    {
        Step01_NotLoaded = 0,
        Step02_Loaded,
        Step03_DataAnalyzed,
        Step04_CopyingStart,
        Step05_CopyingStopped,
        Step06_CopyingPaused,
        Step07_CopyingCompleted
    }
}
