// Stand-in for CorelDRAW's automation library: the enums, colour and export options the program names.
using System;
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    public enum cdrTextFrames { cdrTextFrame, cdrNativeText, cdrTextStoryFrame }

    public enum cdrAlignment { cdrNoAlignment, cdrLeftAlignment, cdrCenterAlignment, cdrRightAlignment, cdrFullJustifyAlignment, cdrMixedAlignment }

    /// <summary>Shapes of other kinds (rectangles, curves, ...) report 0.</summary>
    public enum cdrShapeType { cdrTextShape = 1, cdrGroupShape = 2 }

    public enum cdrAlignType { cdrAlignHCenter, cdrAlignVCenter, cdrAlignBottom }

    public enum cdrFilter { cdrJPEG, cdrPDF, cdrEPS, cdrTIFF }

    public enum cdrExportRange { cdrCurrentSelection, cdrSelection }

    public enum cdrImageType { cdrRGBColorImage }

    public enum cdrAlignDistributeH { cdrAlignDistributeHAlignCenter }

    public enum cdrAlignDistributeV { cdrAlignDistributeVNone, cdrAlignDistributeVAlignCenter }

    public enum cdrTextLanguage { cdrLanguageNone }

    public enum cdrTextCharSet { cdrCharSetMixed }

    public enum cdrTriState { cdrUndefined }

    public enum cdrTextAlignOrigin { cdrTextAlignBoundingBox }

    public interface Color
    {
        bool IsCMYK { get; }
        int CMYKCyan { get; }
        int CMYKMagenta { get; }
        int CMYKYellow { get; }
        int CMYKBlack { get; }
        int RGBRed { get; }
        int RGBGreen { get; }
        int RGBBlue { get; }
        string HexValue { get; }
    }

    internal class CmykColor : Color
    {
        internal int c, m, y, k;
        public bool IsCMYK => true;
        public int CMYKCyan => c;
        public int CMYKMagenta => m;
        public int CMYKYellow => y;
        public int CMYKBlack => k;
        public int RGBRed => Rgb(c);
        public int RGBGreen => Rgb(m);
        public int RGBBlue => Rgb(y);
        public string HexValue => $"#{RGBRed:X2}{RGBGreen:X2}{RGBBlue:X2}";
        int Rgb(int v) => (int)Math.Round(255 * (1 - v / 100.0) * (1 - k / 100.0));
    }

    /// <summary>Export options; the CoClass lets the program write <c>new StructExportOptions { ... }</c>.</summary>
    [ComImport, Guid("5B0C8E2A-7D41-4F3B-9A6E-2C8D1F04A7B3"), CoClass(typeof(StructExportOptionsClass))]
    public interface StructExportOptions
    {
        int ResolutionX { get; set; }
        int ResolutionY { get; set; }
        cdrImageType ImageType { get; set; }
    }

    public class StructExportOptionsClass : StructExportOptions
    {
        public int ResolutionX { get; set; }
        public int ResolutionY { get; set; }
        public cdrImageType ImageType { get; set; }
    }
}
