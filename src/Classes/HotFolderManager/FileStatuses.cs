/*
 * Per-file states: pending, copying, waiting, error or copied.
 */
namespace AlsaTec.Classes.HotFolderManager
{
    public enum FileStatuses
    {
        Pending,
        Copying,
        Waiting,
        Error,
        Copied
    }
}
