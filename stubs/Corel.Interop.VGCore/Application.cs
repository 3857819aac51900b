// Stand-in for CorelDRAW's automation library (Corel.Interop.VGCore). CorelDRAW can't run here, so this keeps
// the drawing in memory; nothing is started. A document is JSON in the file the program names (the .cdr
// extension stays): OpenDocument reads it, Save writes it. Units are inches, Y up from the page's bottom-left;
// x,y is a shape's bottom-left corner, w,h its size. Lists run front to back. Page 0 is the active page and
// has one layer. Example:
// {"pages":[{"name":"Page 1","width":60,"height":40,"shapes":[{"type":"group","name":"M","children":[
//   {"type":"rect","name":"Front","x":5,"y":10,"w":20,"h":28,"fill":"#FF0000","powerclip":[]},
//   {"type":"text","name":"Size","x":5,"y":2,"w":2,"h":1,"text":"M","font":"Arial","align":"Center"}]}]}]}
// type: "group" (children), "text" (text, font, align: No|Left|Center|Right|FullJustify|Mixed), "curve", or any
// other name ("rect", "ellipse"). "points": [[x,y],...] an outline relative to x,y (else the rectangle);
// "powerclip": the shapes clipped inside; "fill"/"outline": colour text, "#RRGGBB" or "cmyk(c,m,y,k)".
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Corel.Interop.VGCore
{
    public interface Application
    {
        Document ActiveDocument { get; }
        Layer ActiveLayer { get; }
        Page ActivePage { get; }
        Shape ActiveSelection { get; }
        Documents Documents { get; }
        bool Optimization { get; set; }
        string Version { get; }
        bool Visible { get; set; }
        Document OpenDocument(string FileName, int CodePage = 0);
        Color CreateCMYKColor(int C, int M, int Y, int K);
        ShapeRange CreateShapeRange();
        void Refresh();
        void Quit();
    }

    public interface Documents : IEnumerable { }

    public interface Document
    {
        Page ActivePage { get; }
        Window ActiveWindow { get; }
        ShapeRange SelectionRange { get; }
        bool Dirty { get; set; }
        void Close();
        void Save();
        void ClearSelection();
        Shape Selection();
        void BeginCommandGroup(string CommandName = "");
        void EndCommandGroup();
        void Export(string FileName, cdrFilter Filter, cdrExportRange Range, StructExportOptions Options);
    }

    public interface Window { ActiveView ActiveView { get; } }

    public interface ActiveView { void ToFitSelection(); }

    public interface Page
    {
        string Name { get; }
        Shapes Shapes { get; }
        Layer ActiveLayer { get; }
        double SizeWidth { get; set; }
        double SizeHeight { get; set; }
    }

    public interface Layer
    {
        Shapes Shapes { get; }
        void Activate();
        Shape CreateArtisticText(double Left, double Bottom, string Text, cdrTextLanguage LanguageID, cdrTextCharSet CharSet, string Font, float Size, cdrTriState Bold, cdrTriState Italic);
        Shape CreateRectangle2(double x, double y, double Width, double Height);
    }

    /// <summary>The application, created in-process; it holds the open documents.</summary>
    public class ApplicationClass : Application, Documents
    {
        readonly List<Doc> docs = new List<Doc>();

        public Document ActiveDocument => docs.LastOrDefault();
        public Layer ActiveLayer => ActivePage?.ActiveLayer;
        public Page ActivePage => ActiveDocument?.ActivePage;
        public Shape ActiveSelection => ActiveDocument?.Selection();
        public Documents Documents => this;
        public bool Optimization { get; set; }
        public string Version => GetType().Assembly.GetName().Version.ToString(2);
        public bool Visible { get; set; }

        public Document OpenDocument(string FileName, int CodePage = 0)
        {
            Doc d;
            try { d = JsonConvert.DeserializeObject<Doc>(File.ReadAllText(FileName)); }
            catch (JsonException ex) { throw new InvalidDataException($"'{FileName}' is not a drawing of the CorelDRAW stand-in (JSON, see Corel.Interop.VGCore): {ex.Message}"); }
            if (d?.pages == null || d.pages.Count == 0)
                throw new InvalidDataException($"'{FileName}' holds no pages.");
            d.app = this;
            d.path = FileName;
            foreach (var p in d.pages)
            {
                p.doc = d;
                p.shapes.ForEach(s => ShapeClass.Link(s, d, p.shapes, null));
            }
            docs.Add(d);
            return d;
        }

        public Color CreateCMYKColor(int C, int M, int Y, int K) => new CmykColor { c = C, m = M, y = Y, k = K };
        public ShapeRange CreateShapeRange() => new ShapeList(new List<ShapeClass>());
        /// <summary>
        /// Refresh does nothing in this stub, unlike CorelDRAW, which redraws its window.
        /// </summary>
        public void Refresh() { }
        /// <summary>
        /// Quit only drops the open documents from the list, unlike CorelDRAW's Quit, which closes
        /// the application itself.
        /// </summary>
        public void Quit() => docs.Clear();
        internal void Remove(Doc d) => docs.Remove(d);
        IEnumerator IEnumerable.GetEnumerator() => docs.ToList().GetEnumerator();
    }

    [JsonObject(MemberSerialization.OptIn)]
    internal class Doc : Document, Window, ActiveView
    {
        internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore, Formatting = Formatting.Indented };
        [JsonProperty] internal List<Pg> pages;
        internal ApplicationClass app;
        internal string path;
        internal readonly List<ShapeClass> sel = new List<ShapeClass>();

        /// <summary>
        /// This stub always treats page 0 as the active page, unlike CorelDRAW, which returns
        /// whichever page was last activated.
        /// </summary>
        public Page ActivePage => pages[0];
        public Window ActiveWindow => this;
        public ActiveView ActiveView => this;
        public ShapeRange SelectionRange => new ShapeList(sel.ToList());
        public bool Dirty { get; set; }
        public void Close() => app.Remove(this);

        public void Save()
        {
            // Save writes indented JSON to the opened path, not CorelDRAW's native drawing format.
            File.WriteAllText(path, JsonConvert.SerializeObject(this, Json));
            Dirty = false;
        }

        public void ClearSelection() => sel.Clear();
        public Shape Selection() => new ShapeClass { kind = "sel", kids = sel, doc = this };
        /// <summary>
        /// Command groups are ignored in this stub, unlike CorelDRAW, which gathers the enclosed
        /// actions into one undo step.
        /// </summary>
        public void BeginCommandGroup(string CommandName = "") { }
        public void EndCommandGroup() { }
        /// <summary>
        /// Nothing happens here, unlike CorelDRAW, which zooms the view to fit the selection.
        /// </summary>
        public void ToFitSelection() { }

        /// <summary>Writes the selection at its size with the outlines drawn: JPEG or TIFF white at the asked resolution, PDF or EPS as vector paths in points.</summary>
        public void Export(string FileName, cdrFilter Filter, cdrExportRange Range, StructExportOptions Options)
        {
            if (sel.Count == 0)
                throw new System.InvalidOperationException("Nothing is selected to export.");
            var b = ((ShapeClass)Selection()).Box();
            var outlines = sel.SelectMany(s => s.Outlines()).ToList();
            if (Filter == cdrFilter.cdrPDF || Filter == cdrFilter.cdrEPS)
            {
                File.WriteAllText(FileName, Vector(Filter == cdrFilter.cdrPDF, b, outlines), System.Text.Encoding.ASCII);
                return;
            }
            int rx = Options.ResolutionX, ry = Options.ResolutionY;
            using (var bmp = new System.Drawing.Bitmap(System.Math.Max(1, (int)System.Math.Round((b[2] - b[0]) * rx)), System.Math.Max(1, (int)System.Math.Round((b[3] - b[1]) * ry))))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.Clear(System.Drawing.Color.White);
                // Only the outlines are drawn, in black, with no fills, colours or text, unlike
                // CorelDRAW's export, which renders the shapes as they appear.
                foreach (var o in outlines)
                    g.DrawPolygon(System.Drawing.Pens.Black, o.Select(p => new System.Drawing.PointF((float)((p[0] - b[0]) * rx), (float)((b[3] - p[1]) * ry))).ToArray());
                bmp.SetResolution(rx, ry);
                bmp.Save(FileName, Filter == cdrFilter.cdrTIFF ? ImageFormat.Tiff : ImageFormat.Jpeg);
            }
        }

        /// <summary>A one-page PDF or an EPS of the box's size in points, the outlines stroked.</summary>
        static string Vector(bool pdf, double[] b, List<List<double[]>> outlines)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            string P(double[] p) => string.Format(inv, "{0:0.###} {1:0.###} ", (p[0] - b[0]) * 72, (p[1] - b[1]) * 72);
            double w = (b[2] - b[0]) * 72, h = (b[3] - b[1]) * 72;
            var paths = string.Concat(outlines.Select(o => pdf
                ? P(o[0]) + "m " + string.Concat(o.Skip(1).Select(p => P(p) + "l ")) + "h S\n"
                : "newpath " + P(o[0]) + "moveto " + string.Concat(o.Skip(1).Select(p => P(p) + "lineto ")) + "closepath stroke\n"));
            if (!pdf)
                return $"%!PS-Adobe-3.0 EPSF-3.0\n%%BoundingBox: 0 0 {System.Math.Ceiling(w)} {System.Math.Ceiling(h)}\n%%EndComments\n{paths}showpage\n%%EOF\n";
            var objs = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", string.Format(inv, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.###} {1:0.###}] /Contents 4 0 R >>", w, h), $"<< /Length {paths.Length} >>\nstream\n{paths}endstream" };
            var doc = new System.Text.StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Length; i++)
            {
                offsets.Add(doc.Length);
                doc.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n");
            }
            int xref = doc.Length;
            doc.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => doc.Append($"{o:D10} 00000 n \n"));
            return doc.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n").ToString();
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    internal class Pg : Page, Layer
    {
        [JsonProperty] internal string name;
        [JsonProperty] internal double width, height;
        [JsonProperty] internal List<ShapeClass> shapes = new List<ShapeClass>();
        internal Doc doc;

        public string Name => name;
        public Shapes Shapes => new ShapeList(shapes);
        public Layer ActiveLayer => this;
        public double SizeWidth { get => width; set => width = value; }
        public double SizeHeight { get => height; set => height = value; }
        public void Activate() { } // one layer per page

        public Shape CreateArtisticText(double Left, double Bottom, string Text, cdrTextLanguage LanguageID, cdrTextCharSet CharSet, string Font, float Size, cdrTriState Bold, cdrTriState Italic)
        {
            double h = Size / 72.0;
            // The width is estimated at 0.6 of the height per character instead of being measured
            // from the font, and bold, italic, language and charset are ignored, unlike CorelDRAW;
            // for example, 12 pt "ABC" gives h = 1/6 in and w = 0.3 in.
            var t = new ShapeClass { kind = "text", text = Text, font = Font, x = Left, y = Bottom, h = h, w = Text.Length * h * 0.6 };
            ShapeClass.Link(t, doc, null, null);
            t.Place(shapes, 0, null);
            return t;
        }

        /// <summary>A rectangle with its bottom-left at x,y, put at the front of the page.</summary>
        public Shape CreateRectangle2(double x, double y, double Width, double Height)
        {
            var r = new ShapeClass { x = x, y = y, w = Width, h = Height };
            ShapeClass.Link(r, doc, null, null);
            r.Place(shapes, 0, null);
            return r;
        }
    }
}
