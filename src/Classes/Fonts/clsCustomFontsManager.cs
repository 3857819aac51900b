namespace AlsaTec.Classes.Fonts
{
    /// <summary>
    /// Holder for the fonts a project needs; the code keeps a reference to it and calls nothing on it.
    /// </summary>
    public class clsCustomFontsManager
    {
    }
}
