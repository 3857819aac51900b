// Stand-in for CorelDRAW's automation library: the enums, colour and export options the program names.
using System;
using System.Linq;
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

    public enum cdrFillType { cdrNoFill, cdrUniformFill }

    public enum cdrOutlineType { cdrNoOutline, cdrOutline }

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
        /// <summary>
        /// A worked example is c 0, k 50, which gives 255 × 1 × 0.5 = 127.5, rounded to 128. This
        /// stub turns CMYK into RGB by that plain formula, while CorelDRAW converts through its
        /// colour-management profiles, so its RGB values can differ.
        /// </summary>
        int Rgb(int v) => (int)Math.Round(255 * (1 - v / 100.0) * (1 - k / 100.0));

        /// <summary>The colour text that the drawing keeps: "cmyk(c,m,y,k)", else "#RRGGBB".</summary>
        internal static string Text(Color c) => c.IsCMYK ? $"cmyk({c.CMYKCyan},{c.CMYKMagenta},{c.CMYKYellow},{c.CMYKBlack})" : c.HexValue;

        /// <summary>The colour of such a text (or an HTML colour name); null for none.</summary>
        internal static Color Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (text.StartsWith("cmyk("))
            {
                int[] v = text.Substring(5).TrimEnd(')').Split(',').Select(int.Parse).ToArray();
                return new CmykColor { c = v[0], m = v[1], y = v[2], k = v[3] };
            }
            var rgb = System.Drawing.ColorTranslator.FromHtml(text);
            return new RgbColor { r = rgb.R, g = rgb.G, b = rgb.B };
        }
    }

    internal class RgbColor : Color
    {
        internal int r, g, b;
        public bool IsCMYK => false;
        // CMYK of an RGB colour: black from the brightest channel, the others relative to it.
        public int CMYKCyan => Cmy(r);
        public int CMYKMagenta => Cmy(g);
        public int CMYKYellow => Cmy(b);
        public int CMYKBlack => (int)Math.Round(100 * (1 - Max / 255.0));
        public int RGBRed => r;
        public int RGBGreen => g;
        public int RGBBlue => b;
        public string HexValue => $"#{r:X2}{g:X2}{b:X2}";
        double Max => Math.Max(r, Math.Max(g, b));
        int Cmy(int v) => Max == 0 ? 0 : (int)Math.Round(100 * (1 - v / Max));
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
