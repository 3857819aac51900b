using Clipper2Lib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlsaTec.Tests
{
    /// <summary>
    /// Writes JSON .cdr inputs for the nesting tests (size groups: panels plus a size-label text)
    /// and reads the panels and sheet borders of a nested file back.
    /// </summary>
    public static class NestingInputs
    {
        /// <summary>A panel: name, width, height and optional outline points (else a rectangle).</summary>
        public static JObject Panel(string name, double w, double h, params double[][] pts)
        {
            var o = new JObject { ["type"] = "rect", ["name"] = name, ["w"] = w, ["h"] = h };
            if (pts.Length > 0) o["points"] = JArray.FromObject(pts);
            return o;
        }

        /// <summary>Writes the groups side by side, each with its size label under its panels.</summary>
        public static string Write(params (string size, JObject[] panels)[] groups)
        {
            var shapes = new JArray();
            double x = 0;
            foreach (var g in groups)
            {
                var kids = new JArray();
                foreach (var p in g.panels)
                {
                    p["x"] = x;
                    p["y"] = 2;
                    x += (double)p["w"] + 1;
                    kids.Add(p);
                }
                kids.Add(new JObject { ["type"] = "text", ["name"] = "Size", ["x"] = x - 2, ["y"] = 0, ["w"] = 1, ["h"] = 1, ["text"] = g.size });
                shapes.Add(new JObject { ["type"] = "group", ["name"] = g.size, ["children"] = kids });
            }
            string path = Path.Combine(Path.GetTempPath(), "nesting_in_" + Guid.NewGuid().ToString("N") + ".cdr");
            File.WriteAllText(path, new JObject { ["pages"] = new JArray(new JObject { ["name"] = "Page 1", ["width"] = 200, ["height"] = 100, ["shapes"] = shapes }) }.ToString());
            return path;
        }

        static JToken Page(string path) => JObject.Parse(File.ReadAllText(path))["pages"][0];

        // The stand-in leaves zeros out of the JSON.
        static double D(JToken s, string key) => (double?)s[key] ?? 0;

        static PathD Outline(JToken s)
        {
            double x = D(s, "x"), y = D(s, "y"), w = D(s, "w"), h = D(s, "h");
            var pts = s["points"]?.ToObject<double[][]>() ?? new[] { new[] { 0.0, 0 }, new[] { w, 0 }, new[] { w, h }, new[] { 0, h } };
            return new PathD(pts.Select(p => new PointD(x + p[0], y + p[1])));
        }

        /// <summary>The panels of a saved file by "size name", with their outlines.</summary>
        public static List<(string id, PathD outline)> Panels(string path) =>
            Page(path)["shapes"].Where(g => (string)g["type"] == "group").SelectMany(g => g["children"].Where(c => (string)c["type"] != "text")
                .Select(c => ((string)g["name"] + " " + (string)c["name"], Outline(c)))).ToList();

        /// <summary>The sheet borders of a saved file as left, bottom, right, top.</summary>
        public static List<double[]> Sheets(string path) =>
            Page(path)["shapes"].Where(s => ((string)s["name"] ?? "").StartsWith("Sheet"))
                .Select(s => new[] { D(s, "x"), D(s, "y"), D(s, "x") + D(s, "w"), D(s, "y") + D(s, "h") }).ToList();

        /// <summary>The sheet that holds the whole outline, or null.</summary>
        public static double[] SheetOf(PathD outline, List<double[]> sheets) =>
            sheets.FirstOrDefault(b => outline.All(p => p.x >= b[0] - 1e-6 && p.y >= b[1] - 1e-6 && p.x <= b[2] + 1e-6 && p.y <= b[3] + 1e-6));

        /// <summary>Pairs of panels whose outlines overlap.</summary>
        public static List<string> Overlaps(List<(string id, PathD outline)> panels)
        {
            var found = new List<string>();
            for (int i = 0; i < panels.Count; i++)
                for (int j = i + 1; j < panels.Count; j++)
                    if (Clipper.Intersect(new PathsD { panels[i].outline }, new PathsD { panels[j].outline }, FillRule.NonZero).Sum(p => Math.Abs(Clipper.Area(p))) > 1e-6)
                        found.Add(panels[i].id + " / " + panels[j].id);
            return found;
        }
    }
}
