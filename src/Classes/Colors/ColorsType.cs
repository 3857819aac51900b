/*
 * Names the three colour notations a colour entry can use: CMYK, RGB and hex.
 */
namespace AlsaTec.Classes.Colors
{
    public enum ColorsType
    {
        CMYK,
        RGB,
        HEX
    }
}
