/*
 * Lists the three length units for a scale: inch, cm, mm.
 */
namespace AlsaTec.User_Controls
{
    public enum ScaleType { inch, cm, mm, } 
}
