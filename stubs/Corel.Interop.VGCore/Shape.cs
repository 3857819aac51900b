// Stand-in for CorelDRAW's automation library: shapes as a tree (groups, text, PowerClip contents), geometry in inches.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Corel.Interop.VGCore
{
    public interface Shape
    {
        string Name { get; set; }
        cdrShapeType Type { get; }
        double SizeWidth { get; set; }
        double SizeHeight { get; set; }
        double PositionX { get; set; }
        double PositionY { get; set; }
        double CenterX { get; set; }
        double CenterY { get; set; }
        double LeftX { get; }
        double RightX { get; }
        double TopY { get; }
        double BottomY { get; }
        Text Text { get; }
        Shapes Shapes { get; }
        PowerClip PowerClip { get; }
        Shape ParentGroup { get; }
        Fill Fill { get; set; }
        Outline Outline { get; }
        Curve Curve { get; }
        Shape Duplicate(double OffsetX = 0, double OffsetY = 0);
        void Delete();
        void AddToSelection();
        void AddToPowerClip(Shape Container);
        Shape CreateBoundary(double x, double y, bool PlaceOnTop, bool DeleteSource);
        void Ungroup();
        Shape Group();
        void OrderToBack();
        void OrderFrontOf(Shape Shape);
        void Rotate(double Angle);
        void SetPosition(double PositionX, double PositionY);
        void AlignToShape(cdrAlignType Type, Shape Shape, cdrTextAlignOrigin TextAlignOrigin);
        void AlignAndDistribute(cdrAlignDistributeH MethodH, cdrAlignDistributeV MethodV);
    }

    public interface Text
    {
        string get_Contents(cdrTextFrames Frames);
        void set_Contents(cdrTextFrames Frames, string Value);
        StructFontProperties get_FontProperties(cdrTextFrames Frames);
        StructAlignProperties get_AlignProperties(cdrTextFrames Frames);
    }

    public interface StructFontProperties { string Name { get; } }

    public interface StructAlignProperties { cdrAlignment Alignment { get; } }

    public interface PowerClip
    {
        Shapes Shapes { get; }
        ShapeRange ExtractShapes();
    }

    public interface Fill
    {
        cdrFillType Type { get; }
        Color UniformColor { get; }
        void ApplyNoFill();
        void ApplyUniformFill(Color Color);
    }

    public interface Outline
    {
        cdrOutlineType Type { get; }
        Color Color { get; set; }
        void SetNoOutline();
    }

    public interface Curve
    {
        Curve GetPolyline(int CurvePrecision);
        CurveElement[] GetCurveInfo();
    }

    public struct CurveElement
    {
        public double PositionX;
        public double PositionY;
    }

    /// <summary>
    /// One shape. A group (or a selection, kind "sel") has children and takes its box from them; any other kind
    /// has its own box and optional outline points. PowerClip contents move, scale and turn with their container.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShapeClass : Shape, Text, StructFontProperties, StructAlignProperties, PowerClip, Fill, Outline
    {
        [JsonProperty("type")] internal string kind = "rect";
        [JsonProperty] internal string name;
        [JsonProperty] internal double x, y, w, h;
        [JsonProperty] internal string text, font, align, fill, outline;
        [JsonProperty("points")] internal List<double[]> pts;
        [JsonProperty("children")] internal List<ShapeClass> kids;
        [JsonProperty("powerclip")] internal List<ShapeClass> pc;
        internal Doc doc;
        internal List<ShapeClass> In;
        internal ShapeClass Par;

        /// <summary>Sets the links that JSON does not hold, through the whole tree.</summary>
        internal static void Link(ShapeClass s, Doc d, List<ShapeClass> list, ShapeClass par)
        {
            s.doc = d;
            s.In = list;
            s.Par = par;
            if (s.kind == "group" && s.kids == null) s.kids = new List<ShapeClass>();
            s.kids?.ForEach(k => Link(k, d, s.kids, s));
            s.pc?.ForEach(k => Link(k, d, s.pc, null));
        }

        /// <summary>Moves the shape into list at index (front is 0).</summary>
        internal void Place(List<ShapeClass> list, int at, ShapeClass par)
        {
            In?.Remove(this);
            In = list;
            Par = par;
            list?.Insert(Math.Max(0, Math.Min(at, list.Count)), this);
        }

        /// <summary>Left, bottom, right, top.</summary>
        internal double[] Box()
        {
            if (kids == null) return new[] { x, y, x + w, y + h };
            var bs = kids.Select(k => k.Box()).ToList();
            return bs.Count == 0 ? new double[4] : new[] { bs.Min(b => b[0]), bs.Min(b => b[1]), bs.Max(b => b[2]), bs.Max(b => b[3]) };
        }

        /// <summary>The outline in page coordinates: the points, else the box's corners.</summary>
        internal List<double[]> Points()
        {
            if (kids == null && pts != null) return pts.Select(p => new[] { x + p[0], y + p[1] }).ToList();
            var b = Box();
            return new List<double[]> { new[] { b[0], b[1] }, new[] { b[2], b[1] }, new[] { b[2], b[3] }, new[] { b[0], b[3] } };
        }

        internal IEnumerable<List<double[]>> Outlines()
        {
            var o = kids == null ? new[] { Points() } : kids.SelectMany(k => k.Outlines());
            return pc == null ? o : o.Concat(pc.SelectMany(k => k.Outlines()));
        }

        void SetPoints(List<double[]> p, bool keep)
        {
            x = R(p.Min(q => q[0]));
            y = R(p.Min(q => q[1]));
            w = R(p.Max(q => q[0]) - x);
            h = R(p.Max(q => q[1]) - y);
            if (pts != null || keep) pts = p.Select(q => new[] { R(q[0] - x), R(q[1] - y) }).ToList();
        }

        static double R(double v) => Math.Round(v, 9);

        /// <summary>Maps every point of the shape, its children and its contents; keep turns a box into points.</summary>
        void Map(Func<double, double, double[]> f, bool keep)
        {
            if (kids != null) kids.ForEach(k => k.Map(f, keep));
            else SetPoints(Points().Select(p => f(p[0], p[1])).ToList(), keep);
            pc?.ForEach(k => k.Map(f, keep));
        }

        void Move(double dx, double dy) => Map((a, b) => new[] { a + dx, b + dy }, false);

        void Resize(double nw, double nh)
        {
            var b = Box();
            double sx = b[2] > b[0] ? nw / (b[2] - b[0]) : 1, sy = b[3] > b[1] ? nh / (b[3] - b[1]) : 1, cx = (b[0] + b[2]) / 2, cy = (b[1] + b[3]) / 2;
            Map((a, c) => new[] { cx + (a - cx) * sx, cy + (c - cy) * sy }, false);
        }

        public string Name { get => name; set => name = value; }
        /// <summary>
        /// Curves and rectangles give 0 here, whereas CorelDRAW reports each kind of shape with its
        /// own cdrShapeType value.
        /// </summary>
        public cdrShapeType Type => kind == "text" ? cdrShapeType.cdrTextShape : kind == "group" ? cdrShapeType.cdrGroupShape : 0;
        public double LeftX => Box()[0];
        public double BottomY => Box()[1];
        public double RightX => Box()[2];
        public double TopY => Box()[3];
        public double CenterX { get => (LeftX + RightX) / 2; set => Move(value - CenterX, 0); }
        public double CenterY { get => (BottomY + TopY) / 2; set => Move(0, value - CenterY); }
        public double PositionX { get => CenterX; set => CenterX = value; }
        public double PositionY { get => CenterY; set => CenterY = value; }
        public double SizeWidth { get => RightX - LeftX; set => Resize(value, SizeHeight); }
        public double SizeHeight { get => TopY - BottomY; set => Resize(SizeWidth, value); }
        public Text Text => kind == "text" ? this : null;
        public Shapes Shapes => new ShapeList(kids ?? new List<ShapeClass>());
        public PowerClip PowerClip => pc == null ? null : this;
        public Shape ParentGroup => Par;
        public Fill Fill { get => this; set => fill = ((ShapeClass)value).fill; }
        public Outline Outline => this;
        public Curve Curve => kind == "curve" ? new Poly { e = Points().Select(p => new CurveElement { PositionX = p[0], PositionY = p[1] }).ToArray() } : null;

        /// <summary>A deep copy, put just in front of this shape in the same parent.</summary>
        public Shape Duplicate(double OffsetX = 0, double OffsetY = 0)
        {
            var c = JsonConvert.DeserializeObject<ShapeClass>(JsonConvert.SerializeObject(this, Doc.Json));
            Link(c, doc, null, null);
            c.Place(In, In?.IndexOf(this) ?? 0, Par);
            c.Move(OffsetX, OffsetY);
            return c;
        }

        public void Delete()
        {
            Place(null, 0, null);
            doc?.sel.Remove(this);
        }

        public void AddToSelection()
        {
            if (!doc.sel.Contains(this)) doc.sel.Add(this);
        }

        public void AddToPowerClip(Shape Container)
        {
            var c = (ShapeClass)Container;
            if (c.pc == null) c.pc = new List<ShapeClass>();
            Place(c.pc, 0, null);
        }

        /// <summary>A curve of this shape's outline (a group's is its box), put at the front of the page.</summary>
        public Shape CreateBoundary(double x, double y, bool PlaceOnTop, bool DeleteSource)
        {
            // The stub ignores x, y and PlaceOnTop and always puts the boundary at the front of
            // the first page's list. CorelDRAW instead places it above or below the source as
            // PlaceOnTop asks.
            var b = new ShapeClass { kind = "curve", doc = doc };
            b.SetPoints(Points(), true);
            b.Place(doc?.pages[0].shapes, 0, null);
            if (DeleteSource) Delete();
            return b;
        }

        public void Ungroup()
        {
            if (kids == null) return;
            int at = In?.IndexOf(this) ?? 0;
            foreach (var k in kids.ToList()) k.Place(In, at++, Par);
            Delete();
        }

        public Shape Group() => new ShapeList(kind == "sel" ? kids.ToList() : new List<ShapeClass> { this }).Group();
        public void OrderToBack() => Place(In, int.MaxValue, Par);

        public void OrderFrontOf(Shape Shape)
        {
            var s = (ShapeClass)Shape;
            Place(null, 0, null);
            Place(s.In, s.In.IndexOf(s), s.Par);
        }

        /// <summary>Turns the shape counter-clockwise about its centre.</summary>
        public void Rotate(double Angle)
        {
            double cx = CenterX, cy = CenterY, r = Angle * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
            Map((a, b) => new[] { cx + (a - cx) * cos - (b - cy) * sin, cy + (a - cx) * sin + (b - cy) * cos }, true);
        }

        public void SetPosition(double PositionX, double PositionY) => Move(PositionX - CenterX, PositionY - CenterY);

        public void AlignToShape(cdrAlignType Type, Shape Shape, cdrTextAlignOrigin TextAlignOrigin)
        {
            // The stub ignores TextAlignOrigin, which CorelDRAW uses to choose which box of a text
            // shape is aligned. Any Type other than the two centres is handled as bottom
            // alignment.
            if (Type == cdrAlignType.cdrAlignHCenter) CenterX = Shape.CenterX;
            else if (Type == cdrAlignType.cdrAlignVCenter) CenterY = Shape.CenterY;
            else Move(0, Shape.BottomY - BottomY);
        }

        /// <summary>Aligns the selected shapes' centres on the last one selected.</summary>
        public void AlignAndDistribute(cdrAlignDistributeH MethodH, cdrAlignDistributeV MethodV)
        {
            if (kids == null || kids.Count < 2) return;
            var t = kids.Last();
            foreach (var s in kids.Take(kids.Count - 1))
            {
                if (MethodH == cdrAlignDistributeH.cdrAlignDistributeHAlignCenter) s.CenterX = t.CenterX;
                if (MethodV == cdrAlignDistributeV.cdrAlignDistributeVAlignCenter) s.CenterY = t.CenterY;
            }
        }

        /// <summary>
        /// The stub ignores Frames and returns the shape's one stored text. CorelDRAW uses Frames
        /// to choose which frames' text is read.
        /// </summary>
        string Text.get_Contents(cdrTextFrames Frames) => text;

        /// <summary>
        /// The stub ignores Frames here too. Width scales with the character count: for example, 2
        /// wide with 4 characters becomes 2 × 6 / 4 = 3 for a 6-character text. CorelDRAW measures
        /// the new glyphs instead.
        /// </summary>
        void Text.set_Contents(cdrTextFrames Frames, string Value)
        {
            // Artistic text grows and shrinks with its length.
            if (!string.IsNullOrEmpty(text)) w = R(w * (Value ?? "").Length / text.Length);
            text = Value;
        }

        StructFontProperties Text.get_FontProperties(cdrTextFrames Frames) => this;
        StructAlignProperties Text.get_AlignProperties(cdrTextFrames Frames) => this;
        /// <summary>
        /// A shape with no stored font reports Arial in this stub, where CorelDRAW gives the text's
        /// actual font.
        /// </summary>
        string StructFontProperties.Name => font ?? "Arial";
        cdrAlignment StructAlignProperties.Alignment => Enum.TryParse("cdr" + align + "Alignment", true, out cdrAlignment a) ? a : cdrAlignment.cdrNoAlignment;
        Shapes PowerClip.Shapes => new ShapeList(pc);

        /// <summary>Takes the contents out, in their order, just in front of the container, which stays an empty frame.</summary>
        ShapeRange PowerClip.ExtractShapes()
        {
            var r = pc.ToList();
            int at = In?.IndexOf(this) ?? 0;
            foreach (var s in r) s.Place(In, at++, Par);
            return new ShapeList(r);
        }

        void Fill.ApplyNoFill() => fill = null;
        void Fill.ApplyUniformFill(Color Color) => fill = CmykColor.Text(Color);
        cdrFillType Fill.Type => fill == null ? cdrFillType.cdrNoFill : cdrFillType.cdrUniformFill;
        Color Fill.UniformColor => CmykColor.Parse(fill);
        void Outline.SetNoOutline() => outline = null;
        cdrOutlineType Outline.Type => outline == null ? cdrOutlineType.cdrNoOutline : cdrOutlineType.cdrOutline;
        Color Outline.Color { get => CmykColor.Parse(outline); set => outline = CmykColor.Text(value); }
    }

    internal class Poly : Curve
    {
        internal CurveElement[] e;
        /// <summary>
        /// The stub ignores CurvePrecision and returns the same points. CorelDRAW flattens curved
        /// segments into straight ones at that precision.
        /// </summary>
        public Curve GetPolyline(int CurvePrecision) => this;
        public CurveElement[] GetCurveInfo() => e.ToArray();
    }
}
