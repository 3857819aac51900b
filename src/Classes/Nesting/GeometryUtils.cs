/*
 * Path helpers on Clipper2 integer points: quarter-turn rotation about the origin, bounding boxes,
 * translation and absolute area. Each helper returns a new path or value.
 */
using Clipper2Lib;
using System;
using System.Linq;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// Path helpers for NestingPairer, on scaled integer points.
    /// </summary>
    public static class GeometryUtils
    {
        /// <summary>
        /// Rotates by a quarter-turn multiple about (0, 0), counter-clockwise.
        /// </summary>
        public static Path64 RotatePathAboutOrigin(Path64 path, int angleDegrees)
        {
            // Only whole quarter turns are used, and the double modulo maps negative angles into 0
            // to 3. Example: -90 gives -1 % 4 = -1, then +4 and % 4 give 3 turns. An angle such as
            // 45 truncates to 0 turns.
            int turns = ((angleDegrees / 90) % 4 + 4) % 4;
            var result = new Path64(path.Count);
            foreach (var p in path)
            {
                switch (turns)
                {
                    case 1: result.Add(new Point64(-p.Y, p.X)); break;
                    case 2: result.Add(new Point64(-p.X, -p.Y)); break;
                    case 3: result.Add(new Point64(p.Y, -p.X)); break;
                    default: result.Add(p); break;
                }
            }
            return result;
        }

        public static NestingPairer.BoundingBox GetBoundingBox(Path64 path)
        {
            // A null or empty path gives a box with none of its fields set.
            if (path == null || path.Count == 0) return new NestingPairer.BoundingBox();
            return new NestingPairer.BoundingBox
            {
                Left = path.Min(p => p.X),
                Right = path.Max(p => p.X),
                Bottom = path.Min(p => p.Y),
                Top = path.Max(p => p.Y),
            };
        }

        public static Path64 TranslateScaledPath(Path64 path, long dx, long dy)
        {
            return new Path64(path.Select(p => new Point64(p.X + dx, p.Y + dy)));
        }

        public static NestingPairer.BoundingBox GetCombinedBoundingBox(Path64 a, Path64 b)
        {
            return GetBoundingBox(new Path64(a.Concat(b)));
        }

        public static double PolygonArea(Path64 path)
        {
            // Clipper.Area is signed by winding direction, so the absolute value is taken; null
            // gives 0.
            return path == null ? 0 : Math.Abs(Clipper.Area(path));
        }
    }
}
