namespace AlsaTec.Classes.HotFolderManager
{
    public enum FileStatuses
    {
        /// <summary>
        /// Per-file state of a hot-folder copy.
        /// </summary>
        Pending,
        Copying,
        Waiting,
        Error,
        Copied
    }
}
