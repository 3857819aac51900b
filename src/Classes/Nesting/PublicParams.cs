/*
 * Declares four enums of nesting settings: cushion direction, panel combining, nesting mode and
 * rotation angle.
 */
namespace AlsaTec.Classes.Nesting
{
    public enum CushionDirection { TopDown, DownTop, LeftRight, RightLeft, None }
    public enum NestingPanelCombineScheme { NoCombine, CombineByParentSize, CombineByDimension }
    public enum NestingMode { FixedAuto, Vertical, Horizontal, Rectangular, Slowest }
    /// <summary>
    /// Members take implicit values 0 to 23, so Angle_90 is 6, not 90.
    /// </summary>
    public enum ShapeAngle
    {
        Angle_0, Angle_15, Angle_30, Angle_45, Angle_60, Angle_75, Angle_90, Angle_105, Angle_120, Angle_135, Angle_150, Angle_165,
        Angle_180, Angle_195, Angle_210, Angle_225, Angle_240, Angle_255, Angle_270, Angle_285, Angle_300, Angle_315, Angle_330, Angle_345
    }
}
