/*
 * Computes, for each distinct panel shape, how far a second copy of that shape can slide
 * horizontally toward the first before their outlines overlap, for every ordered pair of rotations
 * in a supplied list. AnalyzeCushions groups panels by name and parent size and processes the
 * groups in parallel. For each rotation pair it rotates both outlines, moves them to the origin,
 * and places the second copy flush against the first copy's bounding box. It then steps the second
 * copy inward, testing for overlap with Clipper intersection. Results are memoised in a static
 * cache and stored in a nested map keyed by shape, shape, direction and rotation pair, while a
 * lock-protected static log records each step for LastLog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Clipper2Lib;

namespace AlsaTec.Classes.Nesting
{
    public static class CushionAnalyzerSimplified
    {
        /// <summary>
        /// Memo of computed cushions keyed by GetCacheKey strings. It is shared by the parallel
        /// workers and emptied at the start of every AnalyzeCushions call, so it only saves work
        /// within a single call.
        /// </summary>
        private static readonly ConcurrentDictionary<string, long> _globalCache = new ConcurrentDictionary<string, long>();
        /// <summary>
        /// Text log shared by all threads. Every append and every read goes through _logLock
        /// because StringBuilder is not thread-safe.
        /// </summary>
        private static readonly StringBuilder _log = new StringBuilder();
        private static readonly object _logLock = new object();
        /// <summary>
        /// Returns a snapshot of the log built by the most recent AnalyzeCushions call. It is taken
        /// under the lock so it cannot interleave with a worker's append.
        /// </summary>
        public static string LastLog
        {
            get
            {
                lock (_logLock)
                    return _log.ToString();
            }
        }
        /// <summary>
        /// Set from the rotations argument at the start of each AnalyzeCushions call and then read
        /// by every parallel worker, so it always holds the list from the latest call.
        /// </summary>
        public static List<int> RotationsToTry { get; private set; }

        /// <summary>
        /// The outer key is the stationary panel's "name|size" and the next key is the moving
        /// panel's "name|size", which is the same string here. Then comes the direction, then
        /// (rotation of first, rotation of second), mapped to the cushion in path units. Null or
        /// empty input gives an empty map.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<CushionDirection, Dictionary<(int, int), long>>>>
            AnalyzeCushions(List<NestingPanel> panels, List<int> rotations, int scaleFactor = 100)
        {
            RotationsToTry = rotations;
            // The log is reset before the null check, so even empty input leaves a fresh log; a
            // null list is logged with a count of 0.
            lock (_logLock)
            {
                _log.Clear();
                _log.AppendLine("=== Cushion Analyzer Log Start ===");
                _log.AppendLine("Panels Count: " + (panels?.Count ?? 0));
            }

            _globalCache.Clear(); // clear each time - optional but keeps memory bounded

            // A concurrent outer map is used because groups are filled from parallel workers; it
            // is copied into a plain Dictionary before returning.
            var results = new ConcurrentDictionary<string, Dictionary<string, Dictionary<CushionDirection, Dictionary<(int, int), long>>>>();

            if (panels == null || panels.Count == 0)
            {
                Log("No panels provided. Returning empty result.");
                return results.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            }

            // Panels with equal PanelName and ParentSize count as one shape, and only the first
            // panel of each group is measured. For example, four panels "A"/"S1" and two panels
            // "B"/"S1" give two groups.
            var grouped = panels.GroupBy(p => (p.PanelName, p.ParentSize)).ToList();
            Log("Total Groups (same shapes only): " + grouped.Count);
            Parallel.ForEach(grouped, g =>
            {
                var panel = g.First();
                // Every ordered pair of rotations is tried, so four rotations give 16 computations
                // per group. r1 rotates the stationary copy and r2 rotates the moving one.
                foreach (var r1 in RotationsToTry)
                    foreach (var r2 in RotationsToTry)
                    {
                        // Only the horizontal case is computed here: the moving copy starts to the
                        // right of the first and slides left.
                        foreach (var dir in new[]
                        {
                            CushionDirection.LeftRight
                        })
                        {
                            // Both sides are the same panel, so the names compare equal and
                            // GetCacheKey never swaps or flips anything here. For example, name
                            // "A", size "S" and rotations 0 and 90 give "A|A|S|S|0|90|LeftRight".
                            string key = GetCacheKey(panel.PanelName, panel.PanelName, panel.ParentSize, panel.ParentSize, r1, r2, dir);

                            // Within one call the same key can only come up twice when the
                            // rotations list repeats a value, so that is the only way this loop
                            // gets a hit.
                            if (!_globalCache.TryGetValue(key, out long value))
                            {
                                value = ComputeCushion(panel, panel, r1, r2, dir, scaleFactor);
                                _globalCache[key] = value;
                                Log($"  [CACHE MISS] {key} computed = {value:F3}");
                            }
                            else
                            {
                                Log($"  [CACHE HIT] {key} = {value:F3}");
                            }

                            // Results are keyed by "name|size", as the groups are. The inner map for
                            // each is filled by rotation pair (r1, r2).
                            AddCushion(results, panel.PanelName + "|" + panel.ParentSize, panel.PanelName + "|" + panel.ParentSize, dir, r1, r2, value);
                        }
                    }
            });

            Log("=== Cushion Analyzer Log End ===");
            return results.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Prefixes each message with local wall-clock time to the millisecond. It is called from
        /// parallel workers, so lines from different groups can interleave.
        /// </summary>
        private static void Log(string msg)
        {
            lock (_logLock)
                _log.AppendLine($"[{DateTime.Now:HH:mm:ss.fff}] {msg}");
        }

        /// <summary>
        /// Inserts one cushion value into the four-level map, creating any missing inner level.
        /// AddOrUpdate guards the outer level, but the inner plain Dictionary objects are mutated
        /// inside the update delegate. AnalyzeCushions adds a group's entries one call after
        /// another from that group's loop.
        /// </summary>
        private static void AddCushion(ConcurrentDictionary<string, Dictionary<string, Dictionary<CushionDirection, Dictionary<(int, int), long>>>> results,
    string p1, string p2, CushionDirection dir, int r1, int r2, long value)
        {
            results.AddOrUpdate(p1,
                new Dictionary<string, Dictionary<CushionDirection, Dictionary<(int, int), long>>>
                {
                    { p2, new Dictionary<CushionDirection, Dictionary<(int, int), long>>
                        { { dir, new Dictionary<(int, int), long>{ {(r1, r2), value} } } } }
                },
                (panel1, existing) =>
                {
                    // Existing levels are reused, and a repeated (r1, r2) overwrites the earlier
                    // value.
                    if (!existing.ContainsKey(p2))
                        existing[p2] = new Dictionary<CushionDirection, Dictionary<(int, int), long>>();
                    if (!existing[p2].ContainsKey(dir))
                        existing[p2][dir] = new Dictionary<(int, int), long>();
                    existing[p2][dir][(r1, r2)] = value;
                    return existing;
                });
        }

        /// <summary>
        /// Reverses a direction so that a key built with the panels swapped still describes the
        /// same placement. Values not listed are returned unchanged.
        /// </summary>
        private static CushionDirection Opposite(CushionDirection dir)
        {
            switch (dir)
            {
                case CushionDirection.LeftRight: return CushionDirection.RightLeft;
                case CushionDirection.RightLeft: return CushionDirection.LeftRight;
                case CushionDirection.TopDown: return CushionDirection.DownTop;
                case CushionDirection.DownTop: return CushionDirection.TopDown;
                default: return dir;
            }
        }


        /// <summary>
        /// Builds a key that is the same whichever panel is passed first. If n1 sorts after n2
        /// ordinally, the names, sizes and rotations are swapped and the direction is reversed,
        /// e.g. ("B", "A", …, LeftRight) becomes ("A", "B", …, RightLeft).
        /// </summary>
        private static string GetCacheKey(string n1, string n2, string s1, string s2, int r1, int r2, CushionDirection dir)
        {
            // Order panels lexicographically so (omega|alpha) == (alpha|omega)
            if (string.Compare(n1, n2, StringComparison.Ordinal) > 0)
            {
                (n1, n2) = (n2, n1);
                (s1, s2) = (s2, s1);
                (r1, r2) = (r2, r1);
                dir = Opposite(dir); // reverse direction since we swapped panels
            }

            return $"{n1}|{n2}|{s1}|{s2}|{r1}|{r2}|{dir}";
        }

       
        /// <summary>
        /// Returns a new path with every point shifted by (dx, dy). The input is left unchanged,
        /// which lets the search test many offsets against the same pathB.
        /// </summary>
        private static Path64 MovePath(Path64 path, long dx, long dy)
        {
            var moved = new Path64(path.Count);
            foreach (var p in path)
                moved.Add(new Point64(p.X + dx, p.Y + dy));
            return moved;
        }
        /// <summary>
        /// Formats a rectangle for the log; W is right minus left and H is bottom minus top.
        /// </summary>
        private static string DescribeBounds(Rect64 b)
        {
            return $"L={b.left}, R={b.right}, T={b.top}, B={b.bottom}, W={b.right - b.left}, H={b.bottom - b.top}";
        }
        /// <summary>
        /// Rotates each point about the bounding-box centre in floating point and passes the
        /// doubles straight to Point64. For multiples of 360 it returns the input path itself
        /// rather than a copy.
        /// </summary>
        private static Path64 RotatePathAboutCenter2(Path64 path, long angleDeg)
        {
            if (Math.Abs(angleDeg % 360) < 1e-6)
                return path;

            // Convert to radians
            double rad = angleDeg * Math.PI / 180.0;
            double cos = Math.Cos(rad), sin = Math.Sin(rad);

            // Compute bounding box center
            var bounds = Clipper.GetBounds(new Paths64 { path });
            // The centre is kept as a double so odd spans stay exact, e.g. left 0 and right 5 give
            // 2.5.
            double cx = (bounds.left + bounds.right) / 2.0;
            double cy = (bounds.top + bounds.bottom) / 2.0;

            // Rotate around this center
            var rotated = new Path64(path.Count);
            foreach (var p in path)
            {
                double x = p.X - cx;
                double y = p.Y - cy;

                double rx = cx + (x * cos - y * sin);
                double ry = cy + (x * sin + y * cos);

                rotated.Add(new Point64(rx, ry));
            }

            return rotated;
        }
        /// <summary>
        /// Rotates an outline by whole degrees about its bounding-box centre and rounds each result
        /// to integer coordinates. It always returns a new path; for multiples of 360 the points
        /// are copied unchanged.
        /// </summary>
        private static Path64 RotatePathAboutCenter(Path64 path, long angleDeg)
        {
            if (angleDeg % 360 == 0)
            {
                var pathRotated = new Path64(path.Count);

                foreach (var p in path)
                    pathRotated.Add(new Point64(p.X, p.Y));

                return pathRotated;
            }
            // Brings negative angles into 1..359, e.g. -90 becomes 270; multiples of 360 were
            // already handled above.
            angleDeg = ((angleDeg % 360) + 360) % 360;

            
            double rad = angleDeg * Math.PI / 180.0;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);

           
            var bounds = Clipper.GetBounds(new Paths64 { path });
            double cx = (bounds.left + bounds.right) / 2.0;
            double cy = (bounds.top + bounds.bottom) / 2.0;

        
            var rotated = new Path64(path.Count);

            foreach (var p in path)
            {
                double x = p.X - cx;
                double y = p.Y - cy;

                
                // Example: angle 90 (cos ≈ 0, sin 1), centre (5, 5), point (10, 0). The offset (5,
                // -5) rotates to (5, 5), which gives (10, 10) after adding the centre back.
                double rx = cx + (x * cos - y * sin);
                double ry = cy + (x * sin + y * cos);

              
                // Rounding absorbs tiny errors such as cos 90° ≈ 6e-17. Math.Round rounds halves
                // to even, so 2.5 becomes 2.
                long ix = (long)Math.Round(rx);
                long iy = (long)Math.Round(ry);

                rotated.Add(new Point64(ix, iy));
            }

            return rotated;
        }
        /// <summary>
        /// Follows the same steps as ComputeCushion. It rotates both outlines, moves them to the
        /// origin, places the second flush against the first on the side given by dir, and then
        /// searches with step 1.
        /// </summary>
        private static long ComputeCushion2(
    NestingPanel p1,
    NestingPanel p2,
    int rot1,
    int rot2,
    CushionDirection dir,
    int scaleFactor)
        {
            Log($"→ ComputeCushion({p1.PanelName}, dir={dir}, rot1={rot1}, rot2={rot2})");

            // Rotate around each panel's bounding box center
            var pathA = RotatePathAboutCenter(p1.OutlinePath, rot1);
            var pathB = RotatePathAboutCenter(p2.OutlinePath, rot2);

            // Normalize both so top-left at (0,0)
            pathA = NormalizePathOrigin(pathA);
            pathB = NormalizePathOrigin(pathB);

            var boundsA = Clipper.GetBounds(new Paths64 { pathA });
            var boundsB = Clipper.GetBounds(new Paths64 { pathB });

            Log("   Aligned A bounds: " + DescribeBounds(boundsA));
            Log("   Aligned B bounds: " + DescribeBounds(boundsB));

            long dx = 0, dy = 0;
            switch (dir)
            {
                case CushionDirection.LeftRight: dx = boundsA.right - boundsB.left; break;
                case CushionDirection.RightLeft: dx = boundsA.left - boundsB.right; break;
                case CushionDirection.TopDown: dy = boundsA.bottom - boundsB.top; break;
                case CushionDirection.DownTop: dy = boundsA.top - boundsB.bottom; break;
            }
           
            // compute maximum plausible search distance (fast bound)
            long maxSearch = (dir == CushionDirection.LeftRight || dir == CushionDirection.RightLeft)
                ? Math.Abs(dx) + boundsA.Width() + boundsB.Width()
                : Math.Abs(dy) + boundsA.Height() + boundsB.Height();

            Log($"   initial translation (dx,dy)=({dx:F3},{dy:F3}), maxSearch={maxSearch:F3}");

           
            long cushion = FindCushionDirectional(pathA, pathB, dx, dy, dir, maxSearch, 1);

            Log($"← ComputeCushion result={cushion:F3}");


            return cushion;

        }
        /// <summary>
        /// Measures how far p2's outline can slide toward p1's from bounding-box contact before the
        /// shapes overlap, in rotated path units. p1 stays fixed and p2 is the one moved.
        /// </summary>
        private static long ComputeCushion(
    NestingPanel p1,
    NestingPanel p2,
    int rot1,
    int rot2,
    CushionDirection dir,
    int scaleFactor)
        {
            Log($"→ ComputeCushion({p1.PanelName}, dir={dir}, rot1={rot1}, rot2={rot2})");

            // Rotate around each panel's bounding box center
            var pathA = RotatePathAboutCenter(p1.OutlinePath, rot1);
            var pathB = RotatePathAboutCenter(p2.OutlinePath, rot2);

            // Normalize both so top-left at (0,0)
            pathA = NormalizePathOrigin(pathA);
            pathB = NormalizePathOrigin(pathB);

            var boundsA = Clipper.GetBounds(new Paths64 { pathA });
            var boundsB = Clipper.GetBounds(new Paths64 { pathB });

            Log("   Aligned A bounds: " + DescribeBounds(boundsA));
            Log("   Aligned B bounds: " + DescribeBounds(boundsB));

            // After normalising, both boxes have left and top at 0. LeftRight therefore sets dx to
            // A's width, so B's box starts at A's right edge, while RightLeft gives minus B's
            // width and places B on the left. TopDown and DownTop do the same vertically.
            long dx = 0, dy = 0;
            switch (dir)
            {
                case CushionDirection.LeftRight: dx = boundsA.right - boundsB.left; break;
                case CushionDirection.RightLeft: dx = boundsA.left - boundsB.right; break;
                case CushionDirection.TopDown: dy = boundsA.bottom - boundsB.top; break;
                case CushionDirection.DownTop: dy = boundsA.top - boundsB.bottom; break;
            }

            // compute maximum plausible search distance (fast bound)
            long maxSearch = (dir == CushionDirection.LeftRight || dir == CushionDirection.RightLeft)
                ? Math.Abs(dx) + boundsA.Width() + boundsB.Width()
                : Math.Abs(dy) + boundsA.Height() + boundsB.Height();

            // maxSearch is the start gap plus both extents: widths 100 and 80 with dx 100 give
            // 280, enough for B to pass wholly across A.
            Log($"   initial translation (dx,dy)=({dx:F3},{dy:F3}), maxSearch={maxSearch:F3}");


            // With step 1 the scan alone finds the exact last clear offset. Example: two 100×50
            // rectangles at rotation 0 put B at x 100..200. Offset 0 shares only an edge of zero
            // area and offset 1 overlaps, so the cushion is 0.
            long cushion = FindCushionDirectional(pathA, pathB, dx, dy, dir, maxSearch, 1);

            Log($"← ComputeCushion result={cushion:F3}");


            return cushion;

        }

        /// <summary>
        /// Rect64 extent helpers used to size the search distance.
        /// </summary>
        private static long Width(this Rect64 r) => r.right - r.left;
        private static long Height(this Rect64 r) => r.bottom - r.top;

        
        // Translate path so bounding box top-left is at (0,0)
        private static Path64 NormalizePathOrigin2(Path64 path)
        {
            var bounds = Clipper.GetBounds(new Paths64 { path });
            long dx = -bounds.left;
            long dy = -bounds.top;

            var moved = new Path64(path.Count);
            foreach (var p in path)
                moved.Add(new Point64(p.X + dx, p.Y + dy));

            return moved;
        }
        /// <summary>
        /// Returns a copy shifted so the bounding box's left and top sit at 0, e.g. left -20 and
        /// top 5 shift every point by (20, -5). Rotation about the centre can leave coordinates
        /// negative, and the placement in ComputeCushion relies on both boxes starting at the
        /// origin.
        /// </summary>
        private static Path64 NormalizePathOrigin(Path64 path)
        {
            var bounds = Clipper.GetBounds(new Paths64 { path });
            long dx = -bounds.left;
            long dy = -bounds.top;

            var moved = new Path64(path.Count);
            foreach (var p in path)
                moved.Add(new Point64(p.X + dx, p.Y + dy));

            return moved;
        }

        /// <summary>
        /// Uses the same coarse scan as FindCushionDirectional, but refines by halving the interval
        /// at most 50 times instead of looping until the bounds are adjacent.
        /// </summary>
        private static long FindCushionDirectional2(
    Path64 pathA, Path64 pathB,
    long initialDx, long initialDy,
    CushionDirection dir,
    long maxSearch,
    long step)
        {
            if (step <= 0) step = 1;

            long offset = 0;
            bool anyCollision = false;

            Log($"     FindCushion(dir={dir}) scanning towards contact...");

            for (; offset <= maxSearch; offset += step)
            {
                long testDx = initialDx, testDy = initialDy;
                switch (dir)
                {
                    case CushionDirection.LeftRight: testDx = initialDx - offset; break;
                    case CushionDirection.RightLeft: testDx = initialDx + offset; break;
                    case CushionDirection.TopDown: testDy = initialDy - offset; break;
                    case CushionDirection.DownTop: testDy = initialDy + offset; break;
                }

                var movedB = MovePath(pathB, testDx, testDy);
                var inter = Clipper.Intersect(new Paths64 { pathA }, new Paths64 { movedB }, FillRule.NonZero);
                if (inter.Any(p => Math.Abs(Clipper.Area(p)) > 1e-6))
                {
                    anyCollision = true;
                    Log($"        Overlap detected at move={offset:F3} (dx={testDx:F3}, dy={testDy:F3})");
                    break;
                }
            }

            if (!anyCollision)
            {
                Log($"        No overlap detected (returning maxSearch={maxSearch:F3})");
                return maxSearch;
            }

            // The interval runs from one step before the first overlap to the overlapping offset,
            // clamped at 0.
            long lowBound = Math.Max(0, offset - step);
            long highBound = offset;
            long best = lowBound;

            for (int i = 0; i < 50; i++)
            {
                long mid = (lowBound + highBound) / 2;
                long testDx = initialDx, testDy = initialDy;
                switch (dir)
                {
                    case CushionDirection.LeftRight: testDx = initialDx - mid; break;
                    case CushionDirection.RightLeft: testDx = initialDx + mid; break;
                    case CushionDirection.TopDown: testDy = initialDy - mid; break;
                    case CushionDirection.DownTop: testDy = initialDy + mid; break;
                }

                var movedB = MovePath(pathB, testDx, testDy);
                var inter = Clipper.Intersect(new Paths64 { pathA }, new Paths64 { movedB }, FillRule.NonZero);

                if (inter.Any(p => Math.Abs(Clipper.Area(p)) > 1e-6))
                {
                    highBound = mid;
                }
                else
                {
                    best = mid;
                    lowBound = mid;
                }

                // Both bounds are long, so this test holds only when they are equal.
                if (Math.Abs(highBound - lowBound) < 0.01) break; // converged
            }

            Log($"        Refined cushion={best:F3}");
            return Math.Max(0, best);
        }
        /// <summary>
        /// Slides pathB from its start translation toward pathA in increments of step. It returns
        /// the largest tested offset at which the shapes still do not overlap, or maxSearch if they
        /// never do. An overlap already at offset 0 yields 0.
        /// </summary>
        private static long FindCushionDirectional(
    Path64 pathA, Path64 pathB,
    long initialDx, long initialDy,
    CushionDirection dir,
    long maxSearch,
    long step)
        {
            if (step <= 0) step = 1;

            long offset = 0;
            bool anyCollision = false;

            Log($"     FindCushion(dir={dir}) scanning towards contact...");

            // Coarse scan to find first overlapping offset
            for (; offset <= maxSearch; offset += step)
            {
                long testDx = initialDx, testDy = initialDy;
                switch (dir)
                {
                    // The signs move B toward A. LeftRight started B on the right, so it moves
                    // left (dx falls), and RightLeft started it on the left, so it moves right.
                    // TopDown and DownTop do the same on the vertical axis.
                    case CushionDirection.LeftRight: testDx = initialDx - offset; break;
                    case CushionDirection.RightLeft: testDx = initialDx + offset; break;
                    case CushionDirection.TopDown: testDy = initialDy - offset; break;
                    case CushionDirection.DownTop: testDy = initialDy + offset; break;
                }

                var movedB = MovePath(pathB, testDx, testDy);
                // With NonZero fill each single outline counts as its enclosed area whichever way
                // it winds.
                var inter = Clipper.Intersect(new Paths64 { pathA }, new Paths64 { movedB }, FillRule.NonZero);
                // Contact along an edge or at a point yields zero area and is not counted, so the
                // shapes may touch but not overlap.
                if (inter.Any(p => Math.Abs(Clipper.Area(p)) > 1e-6))
                {
                    anyCollision = true;
                    Log($"        Overlap detected at move={offset:F3} (dx={testDx:F3}, dy={testDy:F3})");
                    break;
                }
            }

            // The shapes never met across the whole range, so the full search distance is reported
            // as the cushion.
            if (!anyCollision)
            {
                Log($"        No overlap detected (returning maxSearch={maxSearch:F3})");
                return maxSearch;
            }

            // Binary search for precise cushion distance
            long lowBound = Math.Max(0, offset - step);
            long highBound = offset;
            long best = lowBound;

            // With step 1 the bounds are already adjacent, so this loop does not run and best is
            // the offset minus 1. For larger steps it halves the gap, e.g. low 0 and high 8 test
            // 4, keeping the largest clear offset in best.
            while (lowBound + 1 < highBound)
            {
                long mid = (lowBound + highBound) / 2;
                long testDx = initialDx, testDy = initialDy;
                switch (dir)
                {
                    case CushionDirection.LeftRight: testDx = initialDx - mid; break;
                    case CushionDirection.RightLeft: testDx = initialDx + mid; break;
                    case CushionDirection.TopDown: testDy = initialDy - mid; break;
                    case CushionDirection.DownTop: testDy = initialDy + mid; break;
                }

                var movedB = MovePath(pathB, testDx, testDy);
                var inter = Clipper.Intersect(new Paths64 { pathA }, new Paths64 { movedB }, FillRule.NonZero);

                if (inter.Any(p => Math.Abs(Clipper.Area(p)) > 1e-6))
                    highBound = mid;
                else
                {
                    best = mid;
                    lowBound = mid;
                }
            }

            Log($"        Refined cushion={best:F3} (low={lowBound}, high={highBound})");
            return Math.Max(0, best);
        }


    }
}
