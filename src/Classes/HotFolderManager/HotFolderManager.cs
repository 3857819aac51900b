namespace AlsaTec.Classes.HotFolderManager
{
    /// <summary>
    /// Copies a source folder's files into the hot folder in batches.
    /// </summary>
    public class HotFolderManager
    {
    }
}
