namespace AlsaTec.Classes.VDP
{
    /// <summary>
    /// A shape's CMYK colour entry; CDRManager only creates an empty list of them.
    /// </summary>
    public class ShapeCMYKColorData
    {
    }
}
