/*
 * Packs rectangular panels onto as many fixed-size sheets as needed, working on a background
 * thread and reporting the result through the NestingCompleted event. StartNesting launches
 * DoStartNesting, which sorts the panels and precomputes the rotated box for each allowed angle.
 * It then runs a placement simulation on throwaway sheets and copies each simulated position onto
 * the caller's panels and onto new real sheets. The simulation places panels one at a time with
 * first fit over the sheets: for each sheet it generates candidate top-left positions, drops those
 * that collide with placed panels plus the profile margin, and keeps the lowest-scoring one.
 * Geometry is kept in integer units of one thousandth of the input unit, and each sheet's placed
 * boxes are indexed in a RectSpatialGrid held in SheetGrid, so collision checks only visit nearby
 * panels.
 */
using Corel.Interop.VGCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace AlsaTec.Classes.Nesting
{

    public class clsRectNester
    {
        /// <summary>
        /// Projections are compared in scaled units, where 1 is a thousandth of the input unit, so
        /// this only lets touching or near-touching projections count as a gap.
        /// </summary>
        private const double SAT_EPS = 1e-6; // Separating Axis Theorem epsilon for predominantly axis-aligned problems.
        // Bu sınıfın bir örneği üzerindeki nesting işlemlerinde yeni oluşturulan sheet sayısı
        private int CurrentSheetNumber;

        /// <summary>
        /// DoStartNesting copies this list before sorting it, and treats null as an empty list; an
        /// empty input still produces one empty sheet.
        /// </summary>
        public List<NestingPanel> NestingPanelGroups { get; internal set; }
        /// <summary>
        /// Every sheet, simulated or real, takes its width, height and ObjectMargin from this
        /// profile, and the placement uses the same margin; sheet creation reads it without a null
        /// check.
        /// </summary>
        public clsNestingProfile SelectedProfile { get; internal set; }
        public ProgressBar pbrProgress { get; set; }
        /// <summary>
        /// Receives status text through UpdateProgress; when null, no progress is shown.
        /// </summary>
        public Label lblProgress { get; set; }
        /// <summary>
        /// Replaced with a new list when the apply phase starts; if an exception is thrown before
        /// that, the completion event carries whatever this held before the run.
        /// </summary>
        public List<clsSheet> AllCreatedSheets { get; set; }
        /// <summary>
        /// Passed unchanged into every clsSheet constructor, for both simulated and real sheets.
        /// </summary>
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        /// <summary>
        /// Raised on the worker thread started by StartNesting, both after success and after an
        /// error, so handlers that touch controls must marshal to the UI thread themselves.
        /// </summary>
        public event EventHandler<NestingCompletedArgs> NestingCompleted;
        /// <summary>
        /// Copied into the completion arguments so the receiver can tell which group produced the
        /// result.
        /// </summary>
        public int GroupNumber { get; internal set; }
        /// <summary>
        /// The evaluation loop clamps this to the range 1 to Environment.ProcessorCount, so larger
        /// values have no effect.
        /// </summary>
        public int MaxParallelism { get; set; } = Environment.ProcessorCount;

        /// <summary>
        /// Its text is handed over as NestingCompletedArgs.Log; _logAppend is the guarded way to
        /// add a line to it.
        /// </summary>
        StringBuilder _log = new StringBuilder();

        // Grids per sheet for fast neighbor queries
        private readonly ConcurrentDictionary<clsSheet, RectSpatialGrid> SheetGrid = new ConcurrentDictionary<clsSheet, RectSpatialGrid>();


        /// <summary>
        /// Starts with no sheets and with sheet numbering at zero; later runs on the same instance
        /// do not reset the numbering.
        /// </summary>
        public clsRectNester()
        {
            CurrentSheetNumber = 0;
            AllCreatedSheets = new List<clsSheet>();
            _log = new StringBuilder();
        }

        /// <summary>
        /// Returns immediately. The work runs on a new background thread at highest priority, which
        /// does not keep the process alive, and the caller learns of completion only through
        /// NestingCompleted.
        /// </summary>
        public void StartNesting()
        {
            Thread t = new Thread(new ThreadStart(DoStartNesting))
            {
                Priority = ThreadPriority.Highest,
                IsBackground = true
            };
            t.Start();
        }

        // ========== Yeni rekt-only API girişi ==========
        private void DoStartNesting()
        {
            try
            {
                // The status is set first. The panels are then sorted by area, largest first, with
                // ties broken by diagonal length; because LINQ ordering is stable, later
                // regrouping keeps this order among equal keys.
                UpdateProgress("Analyzing Panels for Rectangle-Only Nesting");

                // 1) Paneller sırala (opsiyonel ama nesting başarımı için faydalı)
                var panels = (NestingPanelGroups?.ToList() ?? new List<NestingPanel>())
                             .OrderByDescending(p => p.PanelWidth * p.PanelHeight)
                             .ThenByDescending(p => Math.Sqrt(p.PanelWidth * p.PanelWidth + p.PanelHeight * p.PanelHeight))
                             .ToList();

                // 2) Type bilgilerini (tüm açılar) bir kere precompute et
                var typeInfos = PrecomputeRectTypes(panels);

                // The type infos are built from these input objects, but the simulation works on
                // clones, so TryPlaceRectOnSheet finds them by name and size rather than by
                // reference.
                UpdateProgress("Performing rectangle-only placement analysis");

                // 3) Simülasyonu çalıştır (sadece rektler)
                var simulateSheets = SimulatePlacement(panels, typeInfos);

                // Each simulated sheet becomes one real sheet in the same order, so the index i is
                // both the simulated and the real sheet index.
                UpdateProgress("Applying placements to real sheets");

                // CreateNewSheet links each real sheet to the last one in this list, so the list
                // must be emptied before the loop and then filled in order.
                AllCreatedSheets = new List<clsSheet>();
                // 4) Simüle edilmiş sonuçları gerçek sheetlere uygula (gerçek NestingPanel referanslarıyla)
                for (int i = 0; i < simulateSheets.Count; i++)
                {
                    var simSheet = simulateSheets[i];
                    // The fallback name uses the 1-based position of the sheet.
                    string name = simSheet.SheetName ?? $"Sheet{i + 1}";
                    // The simulated panel list is passed only to size the new sheet's grid cells;
                    // the panels themselves are added below.
                    var realSheet = CreateNewSheet(name, simSheet.PanelsList);

                    AllCreatedSheets.Add(realSheet);
                    if (simSheet.PanelsList == null) continue;
                    foreach (var simNp in simSheet.PanelsList)
                    {
                        // orijinal NestingPanel nesnesine uygula
                        var orig = simNp.OriginalPanel ?? simNp;
                        // simNp is a wrapper whose OriginalPanel points, through the simulation
                        // clone, back to the caller's panel, so the proposal is written onto the
                        // input object; simNp itself is used only if that link is null.
                        orig.IsNewPositionProposed = true;
                        // Zero-based index into AllCreatedSheets.
                        orig.ProposedSheetIndex = i;
                        orig.ProposedAngle = simNp.ProposedAngle;
                        // The rectangle-only nester produces no path placement, so any previous
                        // one is cleared.
                        orig.ProposedPlacementOfPath = null;
                        orig.SourcePanel = simNp.SourcePanel;
                        // Sheet-relative values are the top-left of the rotated bounding box,
                        // already converted back to input units by the wrapper.
                        orig.Proposed_PositionX_Sheet = simNp.Proposed_PositionX_Sheet;
                        orig.Proposed_PositionY_Sheet = simNp.Proposed_PositionY_Sheet;
                        // Canvas coordinates add the position of the simulated sheet, not the
                        // position of realSheet.
                        orig.Proposed_PositionX_Canvas = orig.Proposed_PositionX_Sheet + simSheet.SheetPositionX;
                        orig.Proposed_PositionY_Canvas = orig.Proposed_PositionY_Sheet + simSheet.SheetPositionY;

                        // gerçek sheet'e ekle
                        if (realSheet.PanelsList == null) realSheet.PanelsList = new List<NestingPanel>();
                        // Real sheets receive the caller's panel objects, not the simulation
                        // wrappers.
                        realSheet.PanelsList.Add(orig);
                    }
                }

                UpdateProgress("Nesting Completed. Returning sheets.");
                NestingCompleted?.Invoke(this, new NestingCompletedArgs() { CreatedSheets = this.AllCreatedSheets, GroupNumber = GroupNumber, Log = _log.ToString() });
            }
            catch (Exception ex)
            {
                // The message box is shown from the worker thread, and the event is raised
                // afterwards, so listeners learn that the run ended on failure too; CreatedSheets
                // may then be partial.
                MessageBox.Show(ex.Message, "RectNester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NestingCompleted?.Invoke(this, new NestingCompletedArgs() { CreatedSheets = this.AllCreatedSheets, GroupNumber = GroupNumber, Log = _log.ToString() });
            }
        }

        /// <summary>
        /// Sets the label text on the label's own thread. Invoke blocks the worker until the UI
        /// thread has applied the text, and any exception is swallowed so progress reporting cannot
        /// stop the nesting.
        /// </summary>
        private void UpdateProgress(string text)
        {
            try
            {
                if (lblProgress != null && lblProgress.InvokeRequired)
                {
                    lblProgress.Invoke(new Action(() => { lblProgress.Text = text; }));
                }
                else if (lblProgress != null)
                {
                    lblProgress.Text = text;
                }
            }
            catch { /* ignore progress errors */ }
        }

        // ========== Simülasyon: rect-only placement loop ==========
        private List<clsSheet> SimulatePlacement(List<NestingPanel> orderedPanels, List<RectTypeInfo> typeInfos)
        {
            // Places every panel on simulated sheets and returns those sheets holding wrappers.
            // Panels are handled in three size bands, and within a band each panel tries the
            // sheets in creation order and goes to the first one that accepts it.
            var simSheets = new List<clsSheet>();

            // Initialize first simulated sheet
            var firstSim = CreateSimSheet("Sheet1", null);
            simSheets.Add(firstSim);
            // CreateSimSheet gave this sheet a grid sized for no panels (a 50-unit cell); it is
            // replaced by one sized from all the panels to be nested.
            this.SheetGrid[firstSim] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));

            // Pre-divide panels into size-based groups
            double largestPanelArea = orderedPanels.Count > 0
                ? orderedPanels.Max(p => p.PanelWidth * p.PanelHeight)
                : 0;

            // Bands are relative to the largest panel. With a largest area of 500000 (1000 × 500),
            // panels of 300000 or more are large, panels from 125000 up to below 300000 are
            // medium, and smaller ones are small.
            double largeThreshold = largestPanelArea * 0.6;
            double smallThreshold = largestPanelArea * 0.25;

            // The three conditions cover the area range without gaps, so each panel lands in
            // exactly one band; when the largest area is 0, every panel is large.
            var largePanels = orderedPanels.Where(p => p.PanelWidth * p.PanelHeight >= largeThreshold).ToList();
            var mediumPanels = orderedPanels.Where(p => p.PanelWidth * p.PanelHeight < largeThreshold &&
                                                         p.PanelWidth * p.PanelHeight >= smallThreshold).ToList();
            var smallPanels = orderedPanels.Where(p => p.PanelWidth * p.PanelHeight < smallThreshold).ToList();

            // Process in order: Large → Medium → Small
            var panelGroups = new[] { largePanels, mediumPanels, smallPanels };

            // Bands are processed in order, so every large panel is placed before any medium one,
            // whatever the input order.
            foreach (var group in panelGroups)
            {
                if (group == null || group.Count == 0) continue;

                // Sort each group by area and dimensions
                var sortedGroup = group
                    .OrderByDescending(p => p.PanelWidth * p.PanelHeight)
                    .ThenByDescending(p => Math.Max(p.PanelWidth, p.PanelHeight))
                    .ToList();

                foreach (var panel in sortedGroup)
                {
                    bool placed = false;
                    // The wrapper created on success reaches the input panel through this clone's
                    // OriginalPanel.
                    var pnl = ClonePanelForSimulation(panel);

                    // Try to place in existing sheets
                    for (int si = 0; si < simSheets.Count && !placed; si++)
                    {
                        var sheet = simSheets[si];
                        // On success, TryPlaceRectOnSheet records the placement on the sheet and
                        // in its grid itself.
                        if (TryPlaceRectOnSheet(pnl, sheet, typeInfos))
                        {
                            placed = true;
                        }
                    }

                    // If not placed, create new sheet
                    if (!placed)
                    {
                        // Each new simulated sheet is chained to the previous one, in the same way
                        // CreateNewSheet chains real sheets.
                        var newSim = CreateSimSheet($"Sheet{simSheets.Count + 1}", simSheets.Count > 0 ? simSheets[simSheets.Count - 1] : null);
                        simSheets.Add(newSim);
                        this.SheetGrid[newSim] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));

                        // The result is not checked. A panel that does not fit even on this empty
                        // sheet, for example one larger than the sheet minus twice the margin in
                        // every allowed rotation, ends up on no sheet, and the new sheet stays
                        // empty.
                        TryPlaceRectOnSheet(pnl, newSim, typeInfos);
                    }
                }
            }

            return simSheets;
        }

        // Try place a single rect on a simulated sheet.
        private bool TryPlaceRectOnSheet(NestingPanel pnl, clsSheet sheet, List<RectTypeInfo> typeInfos)
        {
            // Picks the best free position for pnl on sheet and, on success, wraps it and adds it
            // to the sheet's list and grid. When no candidate is free it returns false and changes
            // nothing; a null panel or sheet also returns false.
            if (pnl == null || sheet == null) return false;

            // Sheet dimensions in scaled units
            long sheetW = Scale(sheet.SheetWidth);
            // With the factor of 1000, a 2440 × 1220 sheet becomes 2440000 × 1220000.
            long sheetH = Scale(sheet.SheetHeight);

            // find type info (we may be given panels missing typeInfo); try to find matching prototype
            var typeInfo = typeInfos.FirstOrDefault(t => t.Prototype == pnl || (t.Prototype.PanelName == pnl.PanelName && t.Prototype.PanelWidth == pnl.PanelWidth && t.Prototype.PanelHeight == pnl.PanelHeight));
            // Because pnl is a simulation clone, the reference test does not match precomputed
            // entries, and the name-and-size test is what finds them; when several panels share
            // name and size, the first entry wins.
            if (typeInfo == null)
            {
                // create a dummy prototype-based type info
                typeInfo = new RectTypeInfo { Prototype = pnl };
                // Panels arriving from the simulation are clones whose rotation list already
                // defaults to { 0 }, so this list is not empty for them.
                typeInfo.AllowedRotations = pnl.AllowedRotations?.ToList() ?? new List<int> { 0 };

                foreach (var r in typeInfo.AllowedRotations)
                {
                    var rv = BuildRotatedRectFor(pnl.PanelWidth, pnl.PanelHeight, r);
                    // Variants are keyed by the raw rotation value from the panel, so -90 is
                    // stored under -90 even though its box is built as 270.
                    typeInfo.RotatedVariants[r] = rv;
                }
            }

            // ensure grid for sheet
            if (!this.SheetGrid.TryGetValue(sheet, out var grid))
            {
                // Sheets made by CreateSimSheet already have a grid; this only covers a sheet
                // unknown to SheetGrid, and sizes it from this one panel.
                grid = new RectSpatialGrid(ChooseGridCellSizeForPanels(new List<NestingPanel> { pnl }));
                this.SheetGrid[sheet] = grid;
            }

            // gather existing rect placements on sheet (for candidate generation)
            var existingRects = new List<PlacedRect>();
            // Existing placements serve as anchors for the edge candidates below, while collisions
            // are checked against the grid.
            if (sheet.PanelsList != null)
            {
                foreach (var np in sheet.PanelsList)
                {
                    // Simulated sheets hold only wrappers, whose PlacedRect already has its scaled
                    // box and corners.
                    if (np is PlacedRectAsNestingWrapper wrapper)
                    {
                        existingRects.Add(wrapper.Placed);
                    }
                    else
                    {
                        // Any other panel counts only if it carries a proposal. Its box is rebuilt
                        // from the proposal, which limits it to the four quarter angles of
                        // ShapeAngle, and because it is not added to the grid it serves only as a
                        // candidate anchor.
                        if (np.IsNewPositionProposed)
                        {
                            // This is a PlacedRect
                            var placed = new PlacedRect
                            {
                                OriginalPanel = np,
                                Rotation = EnumToAngleInt(np.ProposedAngle),
                                LeftScaled = Scale(np.Proposed_PositionX_Sheet),
                                TopScaled = Scale(np.Proposed_PositionY_Sheet)
                            };
                            var rv = BuildRotatedRectFor(np.PanelWidth, np.PanelHeight, placed.Rotation);
                            placed.WidthScaled = rv.WidthScaled;
                            placed.HeightScaled = rv.HeightScaled;
                            placed.Corners = BuildObbCornersAbsolute(placed.LeftScaled, placed.TopScaled, rv);
                            existingRects.Add(placed);
                        }
                    }

                }
            }

            // build candidate list for each allowed rotation
            var candidateList = new List<(long x, long y, int rot, RotatedRect rv)>();
            // A single margin value applies both to the sheet edges and between neighbouring
            // panels.
            long marginScaled = Scale(SelectedProfile?.ObjectMargin ?? 0);

            foreach (var rot in typeInfo.AllowedRotations)
            {
                // A rotation missing from the variant map is built on the spot.
                var rv = typeInfo.RotatedVariants.TryGetValue(rot, out var v) ? v : BuildRotatedRectFor(pnl.PanelWidth, pnl.PanelHeight, rot);

                long rvW = rv.WidthScaled;
                // A rotation is skipped when its bounding box plus the margin on both sides is
                // larger than the sheet: a 1200-wide box on a 1220 sheet fits with margin 10 (1200
                // + 20 = 1220) but is skipped with margin 11.
                long rvH = rv.HeightScaled;

                // Skip if doesn't fit in sheet
                if (rvW + 2 * marginScaled > sheetW || rvH + 2 * marginScaled > sheetH) continue;

                // Corner candidates
                candidateList.Add((marginScaled, marginScaled, rot, rv));
                // Top-right and, next, bottom-left positions inset by the margin; together with
                // the top-left one, these are the only corner candidates.
                candidateList.Add((sheetW - marginScaled - rvW, marginScaled, rot, rv));
                candidateList.Add((marginScaled, sheetH - marginScaled - rvH, rot, rv));

                // Edge candidates from each existing panel
                foreach (var placed in existingRects)
                {
                    // Right edge
                    candidateList.Add((placed.RightScaled + marginScaled, placed.TopScaled, rot, rv));
                    // Bottom edge
                    candidateList.Add((placed.LeftScaled, placed.BottomScaled + marginScaled, rot, rv));
                    // Diagonal positions
                    candidateList.Add((placed.RightScaled + marginScaled, placed.BottomScaled + marginScaled, rot, rv));
                    // This shares the anchor's own top-left, so when both boxes are quarter-turned
                    // the overlap filter below removes it; it can only survive for other
                    // rotations.
                    candidateList.Add((placed.LeftScaled, placed.TopScaled, rot, rv));

                    // Left of and above the anchor. Near the sheet edge these can be negative; the
                    // margin test in the evaluation then rejects them.
                    candidateList.Add((placed.LeftScaled - marginScaled - rvW, placed.TopScaled, rot, rv));
                    candidateList.Add((placed.LeftScaled, placed.TopScaled - marginScaled - rvH, rot, rv));
                }

                // Systematic grid sampling (reduced density)
                int step = Math.Max(ScaleInt(10), (int)Math.Round(Math.Min(rvW, rvH) / 2.0));
                // The step is half the shorter side of the rotated box, at least 10 and at most
                // 100 units: a 600 × 400 box gives 200, capped to 100, and a 15 × 30 box gives
                // 7.5, raised to 10.
                step = Math.Min(step, ScaleInt(100)); // Cap at 100mm
                // Both bounds keep the rotated box and its margin inside the sheet.
                for (long cy = marginScaled; cy <= sheetH - marginScaled - rvH; cy += step)
                {
                    for (long cx = marginScaled; cx <= sheetW - marginScaled - rvW; cx += step)
                    {
                        // On a 2440 × 1220 sheet with margin 0, a 600 × 400 box and step 100 give
                        // x in 0..1800 and y in 0..800, which is 19 × 9 = 171 samples for that
                        // rotation.
                        candidateList.Add((cx, cy, rot, rv));
                    }
                }
            }

            // An empty list means every allowed rotation was too large for the sheet, or no
            // rotations were given.
            if (candidateList.Count == 0) return false;

            // Remove duplicates
            var uniqueCandDict = new Dictionary<long, (long x, long y, int rot, RotatedRect rv)>();
            foreach (var cand in candidateList)
            {
                // x and y keep their low 21 bits and the rotation its low 22, placed in the
                // separate bit ranges 43–63, 22–42 and 0–21, so the XOR only packs them; the first
                // candidate seen for a key is the one kept.
                long key = ((cand.x & 0x1FFFFF) << 43) ^ ((cand.y & 0x1FFFFF) << 22) ^ (cand.rot & 0x3FFFFF);
                if (!uniqueCandDict.ContainsKey(key))
                {
                    uniqueCandDict[key] = cand;
                }
            }
            var uniqueCandidates = uniqueCandDict.Values.ToList();

            // Sort candidates
            uniqueCandidates.Sort((a, b) =>
            {
                // Orders candidates top to bottom, then left to right, then by rotation; this
                // order decides which ones survive the limit of 2000.
                int cmp = a.y.CompareTo(b.y);
                if (cmp != 0) return cmp;
                cmp = a.x.CompareTo(b.x);
                if (cmp != 0) return cmp;
                return a.rot.CompareTo(b.rot);
            });

            // Positions whose box overlaps a placed quarter-turned box are taken, so they are
            // dropped before the limit; else a filled top strip uses it up and the free positions
            // below are never tried.
            uniqueCandidates.RemoveAll(c => grid.Query(new RectI(c.x, c.y, c.x + c.rv.WidthScaled, c.y + c.rv.HeightScaled)).Any(r => c.rot % 90 == 0 && r.Rotation % 90 == 0 &&
                c.x < r.RightScaled && r.LeftScaled < c.x + c.rv.WidthScaled && c.y < r.BottomScaled && r.TopScaled < c.y + c.rv.HeightScaled));

            // Limit candidates
            if (uniqueCandidates.Count > 2000)
            {
                // Free candidates past the first 2000 in sorted order are never evaluated.
                uniqueCandidates = uniqueCandidates.GetRange(0, 2000);
            }

            // ===== EVALUATION BLOCK =====
            object bestLock = new object();
            // Shared by all evaluation threads and changed only while bestLock is held.
            double bestScore = double.MaxValue;
            PlacedRect bestPlaced = null;

            var parallelOptions = new ParallelOptions
            {
                MaxDegreeOfParallelism = Math.Max(1, Math.Min(MaxParallelism, Environment.ProcessorCount))
            };

            // Each candidate is checked independently. The grid is only read during the loop, and
            // the winner is added after it ends.
            Parallel.ForEach(uniqueCandidates, parallelOptions, cand =>
            {
                long left = cand.Item1;
                long top = cand.Item2;
                var rotatedVariant = cand.Item4;
                int angle = cand.Item3;

                // Margin requirement from sheet edges
                long requiredMargin = marginScaled;
                // Edge-anchor candidates can fall outside the sheet or inside the margin, so they
                // are filtered here; the grid samples already pass this test.
                if (left < requiredMargin || top < requiredMargin) return;
                if (left + rotatedVariant.WidthScaled > sheetW - requiredMargin) return;
                if (top + rotatedVariant.HeightScaled > sheetH - requiredMargin) return;

                // The query area is the candidate box grown by the margin on every side, so
                // neighbours closer than the margin are found.
                var bounds = new RectI(
                    left - requiredMargin,
                    top - requiredMargin,
                    left + rotatedVariant.WidthScaled + requiredMargin,
                    top + rotatedVariant.HeightScaled + requiredMargin
                );
                var neighbors = grid.Query(bounds);

                // Collision check with margin consideration
                bool collision = false;
                foreach (var r in neighbors)
                {
                    // Axis-aligned test with the margin added: with margin 10, a neighbour
                    // starting 5 to the right of the candidate collides, while one starting 10
                    // away does not.
                    if (left + rotatedVariant.WidthScaled + requiredMargin > r.LeftScaled &&
                        left < r.RightScaled + requiredMargin &&
                        top + rotatedVariant.HeightScaled + requiredMargin > r.TopScaled &&
                        top < r.BottomScaled + requiredMargin)
                    {
                        // When both boxes are quarter-turned, each shape is its own bounding box,
                        // so the test above is already exact.
                        bool bothAxis = (angle % 90 == 0) && (r.Rotation % 90 == 0);
                        if (bothAxis)
                        {
                            collision = true;
                            break;
                        }
                        else
                        {
                            // Otherwise both rotated rectangles are grown by the margin and
                            // compared with the separating axis test; r.Corners is normally set,
                            // so the rebuild is only a fallback.
                            var a = InflateObb(BuildObbCornersAbsolute(left, top, rotatedVariant), requiredMargin);
                            var inflatedCorners = r.Corners ?? BuildObbCornersAbsolute(r.LeftScaled, r.TopScaled,
                                BuildRotatedRectFor(Unscale(r.WidthScaled), Unscale(r.HeightScaled), r.Rotation)); var b = InflateObb(inflatedCorners, requiredMargin);
                            if (ObbOverlapSAT(a, b)) { collision = true; break; }
                        }
                    }
                }
                if (collision) return;

                // Score
                double score = ScoreRectPlacement(left, top, rotatedVariant, neighbors, sheetW, sheetH);

                lock (bestLock)
                {
                    // Strict less-than keeps the earlier best on equal scores, so which of two
                    // equal candidates wins depends on which thread takes the lock first.
                    if (score < bestScore)
                    {
                        bestScore = score;
                        // Corners are built here so that later collision checks against this panel
                        // need no rebuild.
                        bestPlaced = new PlacedRect
                        {
                            OriginalPanel = pnl,
                            Rotation = angle,
                            LeftScaled = left,
                            TopScaled = top,
                            WidthScaled = rotatedVariant.WidthScaled,
                            HeightScaled = rotatedVariant.HeightScaled,
                            Corners = BuildObbCornersAbsolute(left, top, rotatedVariant)
                        };
                    }
                }
            });

            // ===== END EVALUATION BLOCK =====


            if (bestPlaced == null) return false;

            // final collision check
            var finalNeighbors = grid.Query(new RectI(bestPlaced.LeftScaled, bestPlaced.TopScaled, bestPlaced.RightScaled, bestPlaced.BottomScaled));
            // The final check queries the chosen box without margin. Only neighbours whose
            // bounding boxes overlap it are tested with exact corners, so a box that merely sits
            // within the margin of another is not rejected here.
            if (finalNeighbors != null)
            {
                foreach (var ex in finalNeighbors)
                {
                    if (ex.RightScaled > bestPlaced.LeftScaled && ex.LeftScaled < bestPlaced.RightScaled &&
                        ex.BottomScaled > bestPlaced.TopScaled && ex.TopScaled < bestPlaced.BottomScaled)
                    {
                        // We have a bounding-box overlap. Now check exact OBBs.
                        var exRotatedVariant = BuildRotatedRectFor(Unscale(ex.WidthScaled), Unscale(ex.HeightScaled), ex.Rotation);
                        var exCorners = ex.Corners ?? BuildObbCornersAbsolute(ex.LeftScaled, ex.TopScaled, exRotatedVariant);
                        // Touching edges do not count as overlap, because ObbOverlapSAT treats
                        // projections that meet within SAT_EPS as separated.
                        if (ObbOverlapSAT(bestPlaced.Corners, exCorners))
                        {
                            return false; // Final collision check failed
                        }
                    }
                }
            }

            // record placement into sheet simulation
            if (sheet.PanelsList == null) sheet.PanelsList = new List<NestingPanel>();

            // Wrap PlacedRect in a NestingPanel for storage
            var wrappedPanel = new PlacedRectAsNestingWrapper(bestPlaced);

            // The sheet list and the grid are updated together: later calls read anchors from the
            // list and collisions from the grid.
            sheet.PanelsList.Add(wrappedPanel);
            grid.Add(bestPlaced);
            return true;
        }

        // ========== Type/variant bilgisi (rotasyon başlığı) ==========
        private class RectTypeInfo
        {
            /// <summary>
            /// The panel whose name and size identify this type in TryPlaceRectOnSheet.
            /// </summary>
            public NestingPanel Prototype;
            /// <summary>
            /// Rotations in degrees, exactly as the panel lists them; PrecomputeRectTypes falls
            /// back to { 0 }.
            /// </summary>
            public List<int> AllowedRotations;
            /// <summary>
            /// Keyed by the raw values in AllowedRotations.
            /// </summary>
            public Dictionary<int, RotatedRect> RotatedVariants = new Dictionary<int, RotatedRect>();
        }
        /// <summary>
        /// Geometry of one panel size at one rotation, built by BuildRotatedRectFor and shared by
        /// every placement of that type.
        /// </summary>
        private class RotatedRect
        {
            /// <summary>
            /// BuildRotatedRectFor normalizes this to 0..359.
            /// </summary>
            public int Rotation; // degrees
                                 // dimensions scaled (mm * scale). width corresponds to AABB width (projection of panel width/height onto X)
            public long WidthScaled;
            /// <summary>
            /// Height of the axis-aligned bounding box, as WidthScaled is its width; at 90 or 270
            /// degrees these are the panel's height and width swapped.
            /// </summary>
            public long HeightScaled;
            // Corner offsets relative to the rectangle center (+-W/2 +- H/2, rotated).
            public PointL[] CornersCentered; // four points (relative to center origin)
            // Precomputed half-dims and axes
            public double HalfWidth;
            public double HalfHeight; // in scaled units (double)
            public Vector2 AxisX; // unit vector for local X (width) axis
            public Vector2 AxisY; // unit vector for local Y (height) axis
                                  // Because we place rects by their top-left corner, we need offset from top-left to center:
            public PointL CenterOffsetFromTopLeft; // (centerX - minX, centerY - minY) for the rotated object (so AABB min = 0,0 when rect placed at left=0,top=0)
        }

        // ========== Placed representation used for simulation ==========
        private class PlacedRect
        {
            public NestingPanel OriginalPanel; // reference to original NestingPanel (so later we can copy proposals)
            public NestingPanel OriginalClone;

            public NestingPanel OriginalForUICopy => OriginalPanel;
            public int Rotation;                // rotation used (degrees)
            public long LeftScaled;             // sheet coords scaled (mm * scale) - AABB min X
            public long TopScaled;              // AABB min Y
            public long WidthScaled;            // AABB width (scaled)
            public long HeightScaled;           // AABB height (scaled)
            /// <summary>
            /// Corners follow the order of RotatedRect.CornersCentered; ObbOverlapSAT relies on
            /// this order to take edges 0–1 and 0–3 as axes.
            /// </summary>
            public PointL[] Corners;            // Absolute corners of the OBB (sheet space)


            // yardımcı getters
            public long RightScaled => LeftScaled + WidthScaled;
            /// <summary>
            /// Right and bottom are exclusive: a box at 0 with width 100 has right 100 and does not
            /// overlap a box starting at 100.
            /// </summary>
            public long BottomScaled => TopScaled + HeightScaled;
            // For candidate generation convenience
            public NestingPanel Original => OriginalPanel;
        }

        // ========== Geometry helpers and utilities (self-contained) ==========
        private struct PointL
        {
            public long X, Y;
            public PointL(long x, long y) { X = x; Y = y; }
        }
        private struct Vector2
        {
            public double X, Y;
            public Vector2(double x, double y) { X = x; Y = y; }
        }

        private struct RectI
        {
            /// <summary>
            /// Edges in scaled units, used only as a grid query area.
            /// </summary>
            public long Left, Top, Right, Bottom;
            public RectI(long l, long t, long r, long b) { Left = l; Top = t; Right = r; Bottom = b; }
        }
        /// <summary>
        /// Buckets placed boxes by the square cells their bounding boxes touch, so a query only
        /// visits boxes in cells that the query area touches.
        /// </summary>
        private class RectSpatialGrid
        {
            private readonly int CellSize;
            private readonly ConcurrentDictionary<(int cx, int cy), ConcurrentBag<PlacedRect>> grid = new ConcurrentDictionary<(int cx, int cy), ConcurrentBag<PlacedRect>>();
            public RectSpatialGrid(int cellSize)
            {
                // A non-positive size is raised to 1 so the cell division never divides by zero.
                if (cellSize <= 0) cellSize = 1;
                CellSize = cellSize;
            }

            private (int minCx, int minCy, int maxCx, int maxCy) GetCellsForRect(long left, long top, long right, long bottom)
            {
                // Floor, unlike truncation, keeps negative coordinates in negative cells: -1 with
                // a cell of 50000 falls in cell -1, not 0.
                int minCx = (int)Math.Floor((double)left / CellSize);
                // The right and bottom edges are included, so a box from 0 to 100000 with cell
                // size 50000 spans cells 0, 1 and 2.
                int maxCx = (int)Math.Floor((double)right / CellSize);
                int minCy = (int)Math.Floor((double)top / CellSize);
                int maxCy = (int)Math.Floor((double)bottom / CellSize);
                return (minCx, minCy, maxCx, maxCy);
            }

            public void Add(PlacedRect pr)
            {
                // A box is stored in every cell it touches, so a query that reaches any of those
                // cells finds it.
                var cells = GetCellsForRect(pr.LeftScaled, pr.TopScaled, pr.RightScaled, pr.BottomScaled);
                for (int cx = cells.minCx; cx <= cells.maxCx; cx++)
                    for (int cy = cells.minCy; cy <= cells.maxCy; cy++)
                    {
                        var key = (cx, cy);
                        var bag = grid.GetOrAdd(key, _ => new ConcurrentBag<PlacedRect>());
                        bag.Add(pr);
                    }
            }

            public List<PlacedRect> Query(RectI bounds)
            {
                // The set returns a box stored in several cells only once.
                var results = new HashSet<PlacedRect>();
                var cells = GetCellsForRect(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                for (int cx = cells.minCx; cx <= cells.maxCx; cx++)
                    for (int cy = cells.minCy; cy <= cells.maxCy; cy++)
                    {
                        if (grid.TryGetValue((cx, cy), out var bag))
                        {
                            foreach (var p in bag) results.Add(p);
                        }
                    }
                return results.ToList();
            }
        }

        // Pushes each corner of an OBB outward from its centroid by the given margin
        private PointL[] InflateObb(PointL[] corners, long margin)
        {
            // Calculate centroid
            long centerX = 0, centerY = 0;
            // The centroid is the integer mean of the four corners, which for a rectangle is its
            // centre up to rounding.
            for (int i = 0; i < 4; i++)
            {
                centerX += corners[i].X;
                centerY += corners[i].Y;
            }
            centerX /= 4;
            centerY /= 4;

            // Move each corner outward from centroid
            var inflated = new PointL[4];
            for (int i = 0; i < 4; i++)
            {
                long dx = corners[i].X - centerX;
                long dy = corners[i].Y - centerY;
                // Each corner moves by the margin along the line from the centroid through it: a
                // corner at (100, 100) from the centre with margin 10 goes to about (107, 107), so
                // the sides of a square move out by about 0.71 times the margin.
                double len = Math.Sqrt(dx * dx + dy * dy);

                // A corner only sits on the centroid for a zero-size box, and it is then left in
                // place.
                if (len < 1e-9)
                {
                    inflated[i] = corners[i];
                }
                else
                {
                    inflated[i] = new PointL(
                        (long)Math.Round(corners[i].X + margin * dx / len),
                        (long)Math.Round(corners[i].Y + margin * dy / len)
                    );
                }
            }
            return inflated;
        }

        // Score a candidate rectangle placement. Lower is better.
        // Rewards: lower vertical position (maximize unused top area), tight clustering, area efficiency
        private double ScoreRectPlacement(long left, long top, RotatedRect rv, List<PlacedRect> neighbors, long sheetW, long sheetH)
        {
            // Area of this placement
            double myArea = (double)rv.WidthScaled * rv.HeightScaled;

            // Weighted prioritization - strongly prefer lower positions
            double weightedArea = top * 2.0 + left * 0.5;

            // Area efficiency
            double occupiedArea = 0.0;
            // neighbors come from the margin-grown query, so the occupied area counts only panels
            // near the candidate, not the whole sheet.
            if (neighbors != null)
                foreach (var nb in neighbors)
                    occupiedArea += (double)nb.WidthScaled * nb.HeightScaled;
            double totalUsed = occupiedArea + myArea;

            // Calculate efficiency
            double occupiedRect = Math.Max(1.0, (double)sheetW * (double)sheetH);
            // Efficiency is a fraction of the whole sheet area; the 1.0 guards against a zero-size
            // sheet.
            double efficiency = totalUsed / occupiedRect;

            // Compactness: prefer right next to existing panels, not far away
            double compactness = 0.0;
            if (neighbors != null && neighbors.Count > 0)
            {
                double minDist = double.MaxValue;
                foreach (var nb in neighbors)
                {
                    // Edge-to-edge distance
                    double dx = Math.Max(0, Math.Max(nb.LeftScaled - (left + rv.WidthScaled),
                                                     left - (nb.LeftScaled + nb.WidthScaled)));
                    double dy = Math.Max(0, Math.Max(nb.TopScaled - (top + rv.HeightScaled),
                                                     top - (nb.TopScaled + nb.HeightScaled)));
                    // dx and dy are the gaps between the boxes on each axis, and 0 where they
                    // overlap on that axis, so dist is 0 for a box that touches or overlaps a
                    // neighbour.
                    double dist = Math.Sqrt(dx * dx + dy * dy);
                    if (dist < minDist) minDist = dist;
                }
                if (double.IsInfinity(minDist) || double.IsNaN(minDist))
                {
                    minDist = Math.Max(1.0, (double)Scale(1.0));
                }
                // Dividing by Scale(1.0), which is 1000, puts the distance back in input units.
                compactness = minDist / Math.Max(1.0, (double)Scale(1.0));
            }
            else
            {
                // With no neighbours, compactness is the distance from the sheet origin in input
                // units: at (20, 20) it is about 28.3 and adds 283, against a position term of
                // 20000 × 2 + 20000 × 0.5 = 50000, while the efficiency term adds at most 1000, so
                // position dominates.
                compactness = Math.Sqrt((double)left * left + (double)top * top) / Math.Max(1.0, (double)Scale(1.0));
            }

            // Combine: strongly prioritize position, then compactness, then efficiency
            return (weightedArea * 1.0) + (compactness * 10.0) + ((1.0 - efficiency) * 1000.0);
        }

        private RotatedRect BuildRotatedRectFor(double width, double height, int rotationDegrees)
        {
            // Sizes are scaled before rotating, so every field of the result is in scaled units.
            long W = Scale(width);
            long H = Scale(height);

            // Normalizes to 0..359 for negative input as well: -90 becomes 270 and 450 becomes 90.
            int rot = ((rotationDegrees % 360) + 360) % 360;
            var rv = new RotatedRect();
            rv.Rotation = rot;

            rv.HalfWidth = W / 2.0;
            rv.HalfHeight = H / 2.0;

            // Unit axes after rotation
            if (rot == 0)
            {
                // Quarter turns use exact axis vectors instead of Cos and Sin, so their boxes
                // carry no trigonometric rounding.
                rv.AxisX = new Vector2(1, 0);
                rv.AxisY = new Vector2(0, 1);
            }
            else if (rot == 180)
            {
                rv.AxisX = new Vector2(-1, 0);
                rv.AxisY = new Vector2(0, -1);
            }
            else if (rot == 90)
            {
                // +90 (CCW)
                rv.AxisX = new Vector2(0, 1);
                rv.AxisY = new Vector2(-1, 0);
            }
            else if (rot == 270)
            {
                // +270 (CW by 90)
                rv.AxisX = new Vector2(0, -1);
                rv.AxisY = new Vector2(1, 0);
            }
            else
            {
                // Any other angle rotates both axes by rot degrees.
                double rad = (rot) * Math.PI / 180.0;
                double c = Math.Cos(rad);
                double s = Math.Sin(rad);
                rv.AxisX = new Vector2(c, s);
                rv.AxisY = new Vector2(-s, c);
            }

            double hw = rv.HalfWidth, hh = rv.HalfHeight;
            // Corners are the centre plus or minus half the width along AxisX and half the height
            // along AxisY, in the order (+,+), (−,+), (−,−), (+,−), so neighbouring indices share
            // an edge.
            double px1 = hw * rv.AxisX.X + hh * rv.AxisY.X;
            double py1 = hw * rv.AxisX.Y + hh * rv.AxisY.Y;

            double mx1 = -hw * rv.AxisX.X + hh * rv.AxisY.X;
            double my1 = -hw * rv.AxisX.Y + hh * rv.AxisY.Y;

            double mx2 = -hw * rv.AxisX.X - hh * rv.AxisY.X;
            double my2 = -hw * rv.AxisX.Y - hh * rv.AxisY.Y;

            double px2 = hw * rv.AxisX.X - hh * rv.AxisY.X;
            double py2 = hw * rv.AxisX.Y - hh * rv.AxisY.Y;

            rv.CornersCentered = new PointL[4];
            rv.CornersCentered[0] = new PointL((long)Math.Round(px1), (long)Math.Round(py1));
            rv.CornersCentered[1] = new PointL((long)Math.Round(mx1), (long)Math.Round(my1));
            rv.CornersCentered[2] = new PointL((long)Math.Round(mx2), (long)Math.Round(my2));
            rv.CornersCentered[3] = new PointL((long)Math.Round(px2), (long)Math.Round(py2));

            double minX = Math.Min(Math.Min(px1, mx1), Math.Min(mx2, px2));
            double maxX = Math.Max(Math.Max(px1, mx1), Math.Max(mx2, px2));
            double minY = Math.Min(Math.Min(py1, my1), Math.Min(my2, py2));
            double maxY = Math.Max(Math.Max(py1, my1), Math.Max(my2, py2));


            // A 600 × 400 panel at 90 degrees has corner offsets spanning x in [−200000, 200000]
            // and y in [−300000, 300000], giving a box 400000 wide and 600000 high; at 45 degrees
            // both sides are about 707107.
            rv.WidthScaled = (long)Math.Round(maxX - minX);
            rv.HeightScaled = (long)Math.Round(maxY - minY);

            // Only a panel with a zero side reaches these fallbacks, which give the box at least
            // one scaled unit.
            if (rv.WidthScaled <= 0) rv.WidthScaled = Math.Max(1, (int)Math.Round(hw * 2));
            if (rv.HeightScaled <= 0) rv.HeightScaled = Math.Max(1, (int)Math.Round(hh * 2));

            // Offset from the box's top-left to the centre; for the 90-degree example above it is
            // (200000, 300000).
            rv.CenterOffsetFromTopLeft = new PointL((long)Math.Floor(-minX), (long)Math.Floor(-minY));
            return rv;
        }

        // Build absolute corners for a placed rect (given left/top of its AABB)
        private PointL[] BuildObbCornersAbsolute(long left, long top, RotatedRect rv)
        {
            // center position in sheet coords:
            long centerX = left + rv.CenterOffsetFromTopLeft.X;
            // The 90-degree example placed at (10000, 10000) has its centre at (210000, 310000)
            // and its first corner at (10000, 610000).
            long centerY = top + rv.CenterOffsetFromTopLeft.Y;

            var corners = new PointL[4];
            for (int i = 0; i < 4; i++)
            {
                // center relative offsets are in rv.CornersCentered (pre-rounded ints)
                // rv.CornersCentered[i] are relative to center (origin)
                long cx = centerX + rv.CornersCentered[i].X;
                long cy = centerY + rv.CornersCentered[i].Y;
                corners[i] = new PointL(cx, cy);
            }
            return corners;
        }

        // SAT overlap test for two OBBs where both OBBs given as same-length corner arrays (4 corners)
        private bool ObbOverlapSAT(PointL[] A, PointL[] B)
        {
            // Missing corners are reported as no overlap.
            if (A == null || B == null) return false;

            var axes = new List<Vector2>(4);
            // Edges 0→1 and 0→3 of each rectangle point along its two perpendicular sides, so
            // these four axes are enough to decide the test for two rectangles.
            axes.Add(Normalize(ToVec(A[1], A[0])));
            axes.Add(Normalize(ToVec(A[3], A[0])));
            axes.Add(Normalize(ToVec(B[1], B[0])));
            axes.Add(Normalize(ToVec(B[3], B[0])));

            foreach (var axis in axes)
            {
                double minA, maxA, minB, maxB;
                ProjectOntoAxis(A, axis, out minA, out maxA);
                ProjectOntoAxis(B, axis, out minB, out maxB);

                // Check for any gap; if gap exists separated
                if (maxA <= minB + SAT_EPS || maxB <= minA + SAT_EPS) return false;
            }
            // Overlap is reported only when no axis separates the shapes; a zero-length edge gives
            // a (0, 0) axis on which every projection is 0, which counts as a gap.
            return true;
        }

        private Vector2 ToVec(PointL a, PointL b) => new Vector2(a.X - b.X, a.Y - b.Y);
        private Vector2 Normalize(Vector2 v)
        {
            double len = Math.Sqrt(v.X * v.X + v.Y * v.Y);
            // A zero-length vector returns (0, 0) rather than dividing by zero.
            if (len <= 1e-9) return new Vector2(0, 0);
            return new Vector2(v.X / len, v.Y / len);
        }
        private void ProjectOntoAxis(PointL[] poly, Vector2 axis, out double min, out double max)
        {
            min = double.PositiveInfinity;
            max = double.NegativeInfinity;
            foreach (var p in poly)
            {
                // Dot product of the corner with the unit axis.
                double proj = p.X * axis.X + p.Y * axis.Y;
                if (proj < min) min = proj;
                if (proj > max) max = proj;
            }
        }
        /// <summary>
        /// Exceptions while appending are ignored, so logging cannot interrupt the nesting.
        /// </summary>
        private void _logAppend(string s)
        {
            try { _log.AppendLine(s); }
            catch { }
        }

        // Choose grid cell size from the average diagonal of the given panels
        private int ChooseGridCellSizeForPanels(List<NestingPanel> panels)
        {
            // Cell size is a third of the average diagonal, clamped to 5..200 units: 30 × 40
            // panels give 50 / 3 ≈ 16.7 units (16667 scaled), and a 600 × 400 panel gives 721 / 3
            // ≈ 240, capped at 200.
            if (panels == null || panels.Count == 0) return ScaleInt(50.0);
            double sumDiag = 0;
            int count = 0;
            foreach (var p in panels)
            {
                if (p == null) continue;
                double w = p.PanelWidth;
                double h = p.PanelHeight;
                // Null panels and non-positive sizes are skipped; if none remain, the 50-unit
                // default is used.
                if (w <= 0 || h <= 0) continue;
                double diag = Math.Sqrt(w * w + h * h);
                sumDiag += diag;
                count++;
            }
            if (count == 0) return ScaleInt(50.0);
            double avgDiag = sumDiag / count;
            int cell = (int)Math.Max(ScaleInt(5.0), Math.Min(ScaleInt(200.0), Math.Round((double)Scale(avgDiag) / 3.0)));
            if (cell <= 0) cell = ScaleInt(10.0);
            return cell;
        }

        // Pre-compute RectTypeInfo with pre-rotated variants and allowed angles
        private List<RectTypeInfo> PrecomputeRectTypes(List<NestingPanel> panels)
        {
            // Builds one entry per non-null panel in input order, even when panels share name and
            // size; lookups then take the first match.
            var list = new List<RectTypeInfo>();
            foreach (var p in panels)
            {
                if (p == null) continue;
                var ti = new RectTypeInfo { Prototype = p };
                // use allowed rotations from the panel; fallback to 0
                ti.AllowedRotations = (p.AllowedRotations != null && p.AllowedRotations.Count > 0)
                    ? p.AllowedRotations.ToList() : new List<int> { 0 };

                // precompute rotated variants for each allowed rotation
                foreach (var rot in ti.AllowedRotations)
                {
                    var rv = BuildRotatedRectFor(p.PanelWidth, p.PanelHeight, rot);
                    ti.RotatedVariants[rot] = rv;
                }
                list.Add(ti);
            }
            return list;
        }

        // Clone a NestingPanel for simulation (so we don't mutate original until final apply)
        private NestingPanel ClonePanelForSimulation(NestingPanel src)
        {
            // Only the listed fields are copied. Position and proposal fields start at their
            // defaults, and an empty rotation list becomes { 0 }.
            if (src == null) return null;
            return new NestingPanel
            {
                PanelWidth = src.PanelWidth,
                PanelHeight = src.PanelHeight,
                PanelName = src.PanelName,
                AllowedRotations = (src.AllowedRotations != null && src.AllowedRotations.Count > 0)
                                   ? src.AllowedRotations.ToList() : new List<int> { 0 },
                SourcePanel = src.SourcePanel,
                IsNewPositionProposed = false,
                SourceShapeImageNew = src.SourceShapeImageNew,
                // The apply loop hands the proposal on to this panel.
                OriginalPanel = src,
            };
        }

        /// <summary>
        /// Creates a new sheet (real).
        /// </summary>
        private clsSheet CreateNewSheet(string name, List<NestingPanel> panelsForThisSheet = null)
        {
            // Builds the next real sheet from the profile, numbered from CurrentSheetNumber and
            // linked to the last sheet in AllCreatedSheets; its grid cell size comes from the
            // panels it will hold.
            clsSheet prevRealSheet = null;
            if (AllCreatedSheets.Count > 0)
            {
                prevRealSheet = AllCreatedSheets[AllCreatedSheets.Count - 1];
            }
            // The counter is incremented before use, so the first sheet of a fresh instance is
            // number 1.
            var newSheet = new clsSheet(++CurrentSheetNumber, prevRealSheet, SelectedProfile.SheetWidth, SelectedProfile.SheetHeight, null, SelectedProfile.ObjectMargin, this.CanvasWidth, this.CanvasHeight, name);

            // initialize grid for this sheet
            int uniformCellSize = ChooseUniformGridCellSize(panelsForThisSheet);
            this.SheetGrid[newSheet] = new RectSpatialGrid(uniformCellSize);

            return newSheet;
        }

        // Create simulated sheet (clsSheet used for sim)
        private clsSheet CreateSimSheet(string name, clsSheet prevSim, List<NestingPanel> panelsForThisSim = null)
        {
            // Simulated sheets get number -1 and touch neither CurrentSheetNumber nor
            // AllCreatedSheets, so the simulation leaves the real numbering alone.
            var sim = new clsSheet(-1, prevSim, SelectedProfile.SheetWidth, SelectedProfile.SheetHeight, null,
                                   SelectedProfile.ObjectMargin, this.CanvasWidth, this.CanvasHeight, name);

            // initialize grid for sim sheet with UNIFORM cell size (for all panels on this sheet)
            int uniformCellSize = ChooseUniformGridCellSize(panelsForThisSim);
            this.SheetGrid[sim] = new RectSpatialGrid(uniformCellSize);

            // Makes PanelsList non-null so TryPlaceRectOnSheet can read it straight away.
            if (sim.PanelsList == null) sim.PanelsList = new List<NestingPanel>();
            return sim;
        }

        // Choose a single uniform grid cell size based on ALL panels that will be on this sheet
        private int ChooseUniformGridCellSize(List<NestingPanel> panels)
        {
            // Uses the same third-of-the-average-diagonal rule, within 5..200 units, as
            // ChooseGridCellSizeForPanels.
            if (panels == null || panels.Count == 0) return ScaleInt(50.0);

            double sumDiag = 0;
            int count = 0;

            foreach (var p in panels)
            {
                double w = p.PanelWidth;
                double h = p.PanelHeight;
                if (w <= 0 || h <= 0) continue;

                double diag = Math.Sqrt(w * w + h * h);
                sumDiag += diag;
                count++;
            }

            if (count == 0) return ScaleInt(50.0);

            double avgDiag = sumDiag / count;
            int cell = (int)Math.Max(ScaleInt(5.0), Math.Min(ScaleInt(200.0), Math.Round(Scale(avgDiag) / 3.0)));
            if (cell <= 0) cell = ScaleInt(10.0);

            return cell;
        }

        // Angle helpers
        private static ShapeAngle AngleIntToEnum(int angle)
        {
            // Only 0, 90, 180 and 270 after % 360 map to their own member; any other value,
            // including negative ones such as -90 (C# % keeps the sign), maps to Angle_0.
            switch (angle % 360)
            {
                case 0: return ShapeAngle.Angle_0;
                case 90: return ShapeAngle.Angle_90;
                case 180: return ShapeAngle.Angle_180;
                case 270: return ShapeAngle.Angle_270;
                default: return ShapeAngle.Angle_0;
            }
        }

        private int EnumToAngleInt(ShapeAngle a)
        {
            // Any other enum value reads as 0 degrees.
            switch (a)
            {
                case ShapeAngle.Angle_0: return 0;
                case ShapeAngle.Angle_90: return 90;
                case ShapeAngle.Angle_180: return 180;
                case ShapeAngle.Angle_270: return 270;
                default: return 0;
            }
        }

        // Scale helpers (scale that's consistent across nester). For double mm -> long
        private long Scale(double units)
        {
            // Fixed factor of 1000, shared with Unscale; rounding to the nearest value turns
            // 12.3456 into 12346.
            int SCALE = 1000;
            return (long)Math.Round(units * SCALE);
        }

        private int ScaleInt(double units)
        {
            long v = Scale(units);
            // Clamps to the int range, because grid cell sizes are ints.
            if (v > int.MaxValue) return int.MaxValue;
            if (v < int.MinValue) return int.MinValue;
            return (int)v;
        }
        private static double Unscale(long scaled)
        {
            // Inverse of Scale, without rounding: 12346 gives 12.346.
            int SCALE = 1000;
            return (double)scaled / SCALE;
        }

        private class PlacedRectAsNestingWrapper : NestingPanel
        {
            public PlacedRect Placed;

            public PlacedRectAsNestingWrapper(PlacedRect p)
            {
                // PanelWidth and PanelHeight hold the rotated bounding box, not the panel's own
                // size, so a 600 × 400 panel at 90 degrees shows as 400 × 600.
                Placed = p;
                PanelWidth = Unscale(p.WidthScaled);
                PanelHeight = Unscale(p.HeightScaled);
                PanelName = p.Original?.PanelName ?? "Placed";
                SourcePanel = p.Original.SourcePanel;
                SourceShapeImageNew = p.Original.SourceShapeImageNew;
                // p.Original is the simulation clone, whose OriginalPanel is the caller's panel;
                // this link lets DoStartNesting write the proposal back to it.
                OriginalPanel = p.Original.OriginalPanel;
                IsNewPositionProposed = true;
                // The sheet position is the top-left of the bounding box, in input units.
                Proposed_PositionX_Sheet = Unscale(p.LeftScaled);
                Proposed_PositionY_Sheet = Unscale(p.TopScaled);
                ProposedAngle = AngleIntToEnum(p.Rotation);
            }
        }
    }
}
