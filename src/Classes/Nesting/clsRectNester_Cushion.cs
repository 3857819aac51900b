/*
 * Lays rectangular panels onto fixed-size sheets on a worker thread and reports the result through
 * the NestingCompleted event. DoStartNesting orders the input panels by height and precomputes a
 * rotated footprint for each allowed rotation. It then runs SimulatePlacement on temporary sheets
 * filled with clones, creates real sheets in the same order, and copies each clone's proposed
 * angle and position back onto the input panel it came from. CurrentCushionType picks the rule:
 * Vertical and Horizontal build rows at 0/180 or 90/270 degrees, overlapping consecutive panels of
 * the same name and size by their cushion values. Auto scores candidate positions in parallel,
 * using a per-sheet spatial grid and separating-axis tests. Geometry runs in longs from Scale, and
 * SheetGrid ties each sheet object to its grid across these calls.
 */
using AlsaTec.Classes.Settings;
using AlsaTec.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Clipper2Lib;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// Rectangle-only nester that places axis-aligned or OBB-rotated rectangles on continuous sheets.
    /// This implementation attempts to place panels as they are; if a panel does not fit on the selected
    /// sheet, a new sheet is created. We never modify panel size — only choose an allowed rotation.
    /// </summary>
    public class clsRectNester_Cushion
    {
        /// <summary>
        /// Input panels; a null list is treated as empty by DoStartNesting. Each panel is cloned
        /// before simulation, so the entries are only written to when the results are copied back.
        /// </summary>
        public List<NestingPanel> NestingPanelGroups { get; internal set; }
        /// <summary>
        /// Supplies sheet width, sheet height and ObjectMargin. Sheet creation and both row placers
        /// read it without a null check, so it has to be set before StartNesting.
        /// </summary>
        public clsNestingProfile SelectedProfile { get; internal set; }
        public ProgressBar pbrProgress { get; set; }
        /// <summary>
        /// Receives progress text through UpdateProgress; when it is null, progress is simply not
        /// shown.
        /// </summary>
        public Label lblProgress { get; set; }
        /// <summary>
        /// Replaced by a fresh list at the start of the apply phase. CreateNewSheet takes its last
        /// entry as the previous sheet, so each sheet must be added here before the next one is
        /// created.
        /// </summary>
        public List<clsSheet> AllCreatedSheets { get; set; }
        /// <summary>
        /// Raised on the worker thread after both success and failure, so handlers that touch
        /// controls have to marshal to the UI thread themselves.
        /// </summary>
        public event EventHandler<NestingCompletedArgs> NestingCompleted;
        /// <summary>
        /// Multiplier Scale uses to turn unit values into longs; with 100, 12.34 units becomes
        /// 1234. Unscale divides by the settings' scale factor instead, so a scaled-then-unscaled
        /// value comes back unchanged only when the two factors are equal.
        /// </summary>
        public int ScaleFactor { get; set; } = 100;
        /// <summary>
        /// Canvas size passed unchanged to every clsSheet constructor, simulated or real.
        /// </summary>
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        /// <summary>
        /// Copied into NestingCompletedArgs so the receiver can match the result to its group.
        /// </summary>
        public int GroupNumber { get; internal set; }
        /// <summary>
        /// Upper bound for the Parallel.ForEach in the Auto search. It is also capped at the
        /// processor count and raised to at least 1, so 0 or a negative value still runs one
        /// worker.
        /// </summary>
        public int MaxParallelism { get; set; } = Environment.ProcessorCount;
        /// <summary>
        /// Chooses both the sort order of the panels and the placement rule used inside
        /// SimulatePlacement.
        /// </summary>
        public CushionType CurrentCushionType { get; set; }

        /// <summary>
        /// Numbers real sheets 1, 2, 3 and so on through CreateNewSheet, while simulated sheets use
        /// -1. Only the constructor resets it, so a second run on the same instance continues from
        /// the last number.
        /// </summary>
        private int CurrentSheetNumber = 0;
        /// <summary>
        /// Text handed back as Log in NestingCompletedArgs and filled through _logAppend.
        /// </summary>
        private StringBuilder _log = new StringBuilder();

        // Grid cache so we don't recreate / scan heavily when re-validating / testing
        private readonly ConcurrentDictionary<clsSheet, RectSpatialGrid> SheetGrid = new ConcurrentDictionary<clsSheet, RectSpatialGrid>();

        // rotation types supported by this nester
        public enum CushionType
        {
            /// <summary>
            /// Rows at 0 or 180 degrees, with the panel height along the sheet's Y axis; handled by
            /// TryPlaceRectOnSheetVertical.
            /// </summary>
            Vertical,
            /// <summary>
            /// Rows at 90 or 270 degrees, so each panel's height runs along the sheet's X axis;
            /// handled by TryPlaceRectOnSheetHorizontal.
            /// </summary>
            Horizontal,
            /// <summary>
            /// Free search over each panel's AllowedRotations through TryPlaceRectOnSheet_Normal.
            /// </summary>
            Auto
        }

        /// <summary>
        /// A new instance starts with sheet number 0, an empty sheet list and an empty log.
        /// </summary>
        public clsRectNester_Cushion()
        {
            CurrentSheetNumber = 0;
            AllCreatedSheets = new List<clsSheet>();
            _log = new StringBuilder();
        }

        /// <summary>
        /// Returns at once. The work runs on a background thread, which does not keep the process
        /// alive once the last foreground thread ends, and the outcome arrives only through
        /// NestingCompleted.
        /// </summary>
        public void StartNesting()
        {
            Thread processThread = new Thread(new ThreadStart(DoStartNesting))
            {
                Priority = ThreadPriority.Highest,
                IsBackground = true
            };
            processThread.Start();
        }

        /// <summary>
        /// Runs two phases in order: simulation on clones and temporary sheets, then creation of
        /// real sheets that receive the input panels with their proposed placements. Input panels
        /// are written to only in the second phase.
        /// </summary>
        private void DoStartNesting()
        {
            try
            {
                UpdateProgress("Analyzing Panels for Rectangle-Only Nesting");

                // Obtain ordered input panels (largest first)
                var ordered = (NestingPanelGroups ?? new List<NestingPanel>())
                              .OrderByDescending(p => p.PanelHeight)
                              .ToList();

                // Precompute per-type info (AllowedRotations, rotation variants)
                var typeInfos = PrecomputeRectTypes(ordered);

                // First, simulate placement to compute how many sheets we need and where panels would go.
                UpdateProgress("Performing rectangle-only placement analysis");
                // OrderByDescending is stable, so panels of equal height keep their input order.
                // This order fixes which panel becomes the first prototype for a given name and
                // size in typeInfos, and lookups there take the first match.
                var simSheets = SimulatePlacement(ordered, typeInfos);

                // Now create real sheets and apply the proposed positions so the UI/other code sees them.
                UpdateProgress("Applying placements to real sheets");
                // Starting from an empty list makes CreateNewSheet give the first real sheet no
                // previous sheet. The list is then filled one sheet at a time, so each new sheet
                // is chained to the one before it.
                AllCreatedSheets = new List<clsSheet>();

                // Iterate over simulation results and create actual sheets
                for (int sheetIndex = 0; sheetIndex < simSheets.Count; sheetIndex++)
                {
                    var simSheet = simSheets[sheetIndex];

                    // Create a real sheet
                    string sheetName = simSheet.SheetName ?? $"Sheet{sheetIndex + 1}";
                    // The simulated panel list is passed only to size the new sheet's grid; the
                    // panels themselves are added to the real sheet in the loop below.
                    var realSheet = CreateNewSheet(sheetName, simSheet.PanelsList);

                    // add created sheet to collection
                    AllCreatedSheets.Add(realSheet);

                    // For each simulated panel copy the proposed position onto its target panel and add it to realSheet
                    if (simSheet.PanelsList != null)
                    {
                        // Each simulated entry is either a clone (Vertical and Horizontal) or a
                        // wrapper around a committed PlacedRect (Auto). In both cases
                        // OriginalPanel leads back to the input panel, and that input panel is
                        // what ends up on the real sheet.
                        foreach (var simPanel in simSheet.PanelsList)
                        {
                            // use the original panel when present, otherwise the simulated one
                            var target = simPanel.OriginalPanel ?? simPanel;

                            // ProposedSheetIndex is the zero-based position in AllCreatedSheets,
                            // which matches the simulation order.
                            target.IsNewPositionProposed = true;
                            target.ProposedSheetIndex = sheetIndex;

                            // copy the proposed angle and location
                            target.ProposedAngle = simPanel.ProposedAngle;
                            // Rectangle placement carries no path, so any path already set on the
                            // panel is cleared.
                            target.ProposedPlacementOfPath = null;

                            // The clone copied its SourcePanel from the input panel, so this
                            // writes back the same reference.
                            target.SourcePanel = simPanel.SourcePanel;

                            // Note: simSheet positions were sheet-local coordinates in “unscaled” units
                            target.Proposed_PositionX_Sheet = simPanel.Proposed_PositionX_Sheet;
                            target.Proposed_PositionY_Sheet = simPanel.Proposed_PositionY_Sheet;

                            // canvas coords for UI
                            target.Proposed_PositionX_Canvas = target.Proposed_PositionX_Sheet + simSheet.SheetPositionX;
                            // The canvas position is the sheet-local position offset by the
                            // simulated sheet's origin. A panel at X 20 on a sheet whose
                            // SheetPositionX is 1500 gets canvas X 1520.
                            target.Proposed_PositionY_Canvas = target.Proposed_PositionY_Sheet + simSheet.SheetPositionY;

                            // add to real sheet's panels list
                            if (realSheet.PanelsList == null) realSheet.PanelsList = new List<NestingPanel>();
                            // The real sheet holds the input panels themselves, not the clones or
                            // wrappers used during simulation.
                            realSheet.PanelsList.Add(target);
                        }
                    }
                }

                UpdateProgress("Nesting Completed. Returning sheets.");
                // The log text is a snapshot taken at this moment.
                NestingCompleted?.Invoke(this, new NestingCompletedArgs
                {
                    CreatedSheets = AllCreatedSheets,
                    GroupNumber = this.GroupNumber,
                    Log = _log.ToString()
                });
            }
            catch (Exception ex)
            {
                // The message box is shown from the worker thread and blocks it until dismissed.
                // The event is then raised with whatever AllCreatedSheets holds, which may be a
                // partial list or the list left before this run, depending on where the failure
                // happened.
                MessageBox.Show(ex.Message, "RectNester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NestingCompleted?.Invoke(this, new NestingCompletedArgs
                {
                    CreatedSheets = AllCreatedSheets,
                    GroupNumber = this.GroupNumber,
                    Log = _log.ToString()
                });
            }
        }

        /// <summary>
        /// Sets the label text, going through Invoke when called off the UI thread; Invoke waits
        /// until the UI thread has run the update. Any exception is swallowed, so a failing label
        /// cannot stop nesting.
        /// </summary>
        private void UpdateProgress(string text)
        {
            try
            {
                if (lblProgress != null && lblProgress.InvokeRequired)
                {
                    lblProgress.Invoke(new Action(() => lblProgress.Text = text));
                }
                else if (lblProgress != null)
                {
                    lblProgress.Text = text;
                }
            }
            catch { /* ignore UI update errors */ }
        }

        // -------------------------
        // Simulation (sequential)
        // -------------------------
        private List<clsSheet> SimulatePlacement(List<NestingPanel> orderedPanels, List<RectTypeInfo> typeInfos)
        {
            // Builds temporary sheets first-fit. Each panel's clone is offered to the existing
            // sheets in creation order, and the first sheet that accepts it keeps it. When none
            // does, a new sheet chained to the last one is opened and the clone is placed there.
            // Returns the sheets in creation order, which DoStartNesting reproduces as real
            // sheets.
            var simSheets = new List<clsSheet>();

            // first sheet
            var firstSim = CreateSimSheet("Sheet1", null);
            simSheets.Add(firstSim);
            // Replaces the default 50-unit grid made by CreateSimSheet with one sized from all
            // panels; every later sim sheet gets the same sizing.
            SheetGrid[firstSim] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));

            // Greedy sequential placement: first try first-fit across existing sheets; if none fits, open next sheet.
            double maxArea = orderedPanels.Any() ? orderedPanels.Max(p => p.PanelWidth * p.PanelHeight) : 0;

            // take panels in deterministic order
            var panelsToPlace = new List<List<NestingPanel>>();
            // limit multi-row attempt list to the full ordered set
            panelsToPlace.Add(orderedPanels);

            // The list holds a single batch, the full ordered set, so this loop runs once.
            foreach (var batch in panelsToPlace)
            {
                // With no panels the result is the single empty Sheet1, which still becomes a real
                // sheet.
                if (batch == null || batch.Count == 0) continue;

                // sort by height then width (taller & wide first). This is deterministic.
                var seq = batch.OrderByDescending(p => p.PanelHeight).ThenByDescending(p => p.PanelWidth).ToList();
                
                // Quarter-turned panels take their PanelWidth as row height, so Horizontal sorts
                // by width first, just as the other modes sort by the height that forms their
                // rows. Stable sorting keeps equal-size panels in their incoming order.
                if (CurrentCushionType == CushionType.Horizontal)
                {
                    seq = batch.OrderByDescending(p => p.PanelWidth).ThenByDescending(p => p.PanelHeight).ToList();
                }
                
                // Sequential placement: try existing sheets in order; if none places, create next sheet and place there.
                if (CurrentCushionType == CushionType.Vertical)
                {
                    // Vertical mode. A sheet refuses a clone only when starting a new row would
                    // push it past the sheet's bottom edge.
                    foreach (var pnl in seq)
                    {
                        bool placed = false;
                        // Placement writes position and angle into the clone and adds the clone to
                        // the sheet's list; the input panel is not touched here.
                        NestingPanel clone = ClonePanelForSimulation(pnl);

                        for (int si = 0; si < simSheets.Count; si++)
                        {

                            if (TryPlaceRectOnSheetVertical(clone, simSheets[si], typeInfos))
                            {
                                placed = true;
                                break;
                            }
                        }
                        if (!placed)
                        {
                            // Sheet names follow the count, so the third sheet is Sheet3. Each new
                            // sheet takes the current last sheet as its previous sheet.
                            var s = CreateSimSheet("Sheet" + (simSheets.Count + 1), simSheets.Count > 0 ? simSheets[simSheets.Count - 1] : null);
                            simSheets.Add(s);
                            SheetGrid[s] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));
                            // An empty sheet takes the row placer's empty-sheet branch, which
                            // accepts the panel at the origin without a size check. The clone is
                            // therefore placed here even when it is larger than the sheet.
                            TryPlaceRectOnSheetVertical(clone, s, typeInfos);
                        }
                    }
                }
                else if (CurrentCushionType == CushionType.Horizontal)
                {
                    // Same first-fit loop as Vertical, using the quarter-turned row placer.
                    foreach (var pnl in seq)
                    {
                        bool placed = false;
                        NestingPanel clone = ClonePanelForSimulation(pnl);

                        for (int si = 0; si < simSheets.Count; si++)
                        {

                            if (TryPlaceRectOnSheetHorizontal(clone, simSheets[si], typeInfos))
                            {
                                placed = true;
                                break;
                            }
                        }
                        if (!placed)
                        {
                            var s = CreateSimSheet("Sheet" + (simSheets.Count + 1), simSheets.Count > 0 ? simSheets[simSheets.Count - 1] : null);
                            simSheets.Add(s);
                            SheetGrid[s] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));
                            TryPlaceRectOnSheetHorizontal(clone, s, typeInfos);
                        }

                       
                    }

                }
                else
                {
                    // Auto uses the general placement, which picks each panel's rotation among the
                    // allowed ones; a panel no sheet takes opens the next sheet.
                    foreach (var pnl in seq)
                    {
                        NestingPanel clone = ClonePanelForSimulation(pnl);
                        // Any stops at the first sheet that accepts the clone, so a panel goes on
                        // the earliest sheet with room rather than on the best-scoring position
                        // across all sheets.
                        if (simSheets.Any(sh => TryPlaceRectOnSheet_Normal(clone, sh, typeInfos))) continue;
                        // simSheets always holds at least Sheet1 here, so the last element exists.
                        var s = CreateSimSheet("Sheet" + (simSheets.Count + 1), simSheets[simSheets.Count - 1]);
                        simSheets.Add(s);
                        SheetGrid[s] = new RectSpatialGrid(ChooseGridCellSizeForPanels(orderedPanels));
                        // Unlike the row placers, the Auto search checks the panel against the
                        // sheet bounds. A panel that is larger than the sheet in every allowed
                        // rotation stays unplaced, and the new sheet stays empty.
                        TryPlaceRectOnSheet_Normal(clone, s, typeInfos);
                    }
                }
              
            }
            

            return simSheets;
        }

        /// <summary>
        /// Places a panel in rows of 0/180-degree panels, deciding only from the last panel added
        /// to the sheet. On an empty sheet the panel starts the first row at the left. A panel of
        /// the same name and size is tucked against the last one by a cushion value, and any other
        /// panel goes right after the last one. Returns false only when a new row would pass the
        /// bottom edge, or for null input.
        /// </summary>
        private bool TryPlaceRectOnSheetVertical(NestingPanel pnl, clsSheet sheet, List<RectTypeInfo> typeInfos)
        {
            if (pnl == null || sheet == null) return false;

            // Sheet size in scaled units, so it can be compared with the scaled positions below.
            long sheetW = Scale(sheet.SheetWidth);
            long sheetH = Scale(sheet.SheetHeight);


            // Only the last entry decides the position. Earlier panels matter only for the
            // row-height lookup when wrapping.
            var lastPanel = sheet.PanelsList?.LastOrDefault();
            // Same type: same name and size, as the cushions were worked out per name and size.
            bool sameType = lastPanel != null && lastPanel.PanelName == pnl.PanelName && lastPanel.PanelWidth == pnl.PanelWidth && lastPanel.PanelHeight == pnl.PanelHeight;

            // Consecutive panels of the same type overlap by a cushion: X = last X + own width −
            // cushion. X and width are in scaled units, and the cushion is subtracted as stored.
            if (sameType)
            {
                // Start from bottom-right corner of the last placed panel
                double proposedX_sheet = 0;
                double proposedY_sheet = 0 ;
                int angle = 0;

                var pWidth = Scale(pnl.PanelWidth);
                var pHeight = Scale(pnl.PanelHeight);

                // The cushions are indexed by the last panel's angle and then this panel's angle.
                // Of the two cushions available for the last angle, the larger one wins, and a tie
                // goes to 180.
                var pc0_0 = pnl.Cushion_0_0;
                var pc0_180 = pnl.Cushion_0_180;
                var pc180_180 = pnl.Cushion_180_180;
                var pc180_0 = pnl.Cushion_180_0;

                var lstPropX = Scale(lastPanel.Proposed_PositionX_Sheet);
                var lstPropY = Scale(lastPanel.Proposed_PositionY_Sheet);
                var objMargin = Scale(SelectedProfile.ObjectMargin);
           
                // Example with ScaleFactor 100: last X stored as 10.5 (1050 scaled), width 5
                // (500), Cushion_0_0 120 and Cushion_0_180 80. Since 120 > 80 the angle stays 0,
                // and X = 1050 + 500 − 120 = 1430.
                if (lastPanel.ProposedAngle == ShapeAngle.Angle_0)
                {
                    if (pc0_0 > pc0_180)
                    {
                        angle = 0;
                        proposedX_sheet = lstPropX + pWidth - pc0_0;
                    }
                    else
                    {
                        angle = 180;
                        proposedX_sheet = lstPropX + pWidth - pc0_180;
                        
                    }
                    // The panel stays on the last panel's row. A same-type panel has the same
                    // height, so no bottom-edge check is made for it.
                    proposedY_sheet = lstPropY;
                }
                else if (lastPanel.ProposedAngle == ShapeAngle.Angle_180)
                {
                    if (pc180_0 > pc180_180)
                    {
                        angle = 0;
                        proposedX_sheet = lstPropX + pWidth - pc180_0;
                    }
                    else
                    {
                        angle = 180;
                        proposedX_sheet = lstPropX + pWidth - pc180_180;
                    }
                    proposedY_sheet = lstPropY;
                }


                // Wrap to next row if exceeding sheet width
                if (proposedX_sheet + objMargin + pWidth > sheetW)
                {
                    // Wrapping: the new row starts at X 0 and sits below the tallest panel of the
                    // last row, plus ObjectMargin. Example: a sheet 100 units wide at ScaleFactor
                    // 100 is 10000 scaled. With X 9500, margin 100 and width 500, 9500 + 100 + 500
                    // = 10100 > 10000, so the panel moves to the next row.
                    double unscaled_last_y_sheet = lastPanel.Proposed_PositionY_Sheet;

                    proposedX_sheet = 0;
                     
                    // The last row is found by exact equality with the last panel's stored Y. The
                    // last panel always matches itself, so Max has at least one value.
                    var rowHeights = sheet.PanelsList.Where(i => i.Proposed_PositionY_Sheet == unscaled_last_y_sheet).Select(i => i.PanelHeight).Distinct().ToList();
                    var last_height = Scale(rowHeights.Max());

                    proposedY_sheet = lstPropY + last_height + objMargin;
                    // A new row always starts at angle 0, dropping the cushion choice.
                    angle = 0;

                    // Vertical overflow check
                    if (proposedY_sheet + pHeight > sheetH)
                        return false; // no room on this sheet
                }

                // Finalize placement
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                // The stored X already includes one ObjectMargin, and the next panel's X is
                // derived from it, so each step along a row adds the margin once more. Y is stored
                // without a margin, so the first row starts at Y 0.
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                // Adding the panel makes it the last panel for the next call on this sheet.
                sheet.PanelsList.Add(pnl);

                return true;
            }
            else if (lastPanel == null)
            {
                // First panel on an empty sheet — start at (0,0)
                double proposedX_sheet = 0;
                // Empty sheet: the panel goes to X = ObjectMargin, Y = 0 at angle 0, with no check
                // against the sheet size.
                double proposedY_sheet = 0;

                var pWidth = Scale(pnl.PanelWidth);
                var pHeight = Scale(pnl.PanelHeight);
                int angle = 0;
                var objMargin = Scale(SelectedProfile.ObjectMargin);


                // Finalize placement for first panel
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                sheet.PanelsList.Add(pnl);

                return true;
            }
            else if (lastPanel != null && !sameType)
            {
                // Different panel type — place it to the right of the last placed panel
                double proposedX_sheet = 0;
                // Different type: no cushion is used. The panel starts at the last panel's right
                // edge, and the margin added when storing leaves one ObjectMargin between the two
                // panels.
                double proposedY_sheet = 0;
              
                var pWidth = Scale(pnl.PanelWidth);
                var pHeight = Scale(pnl.PanelHeight);

                var lastPWidth = Scale(lastPanel.PanelWidth);
                var lastPHeight = Scale(lastPanel.PanelHeight);



                var lstPropX = Scale(lastPanel.Proposed_PositionX_Sheet);
                var lstPropY = Scale(lastPanel.Proposed_PositionY_Sheet);
                var objMargin = Scale(SelectedProfile.ObjectMargin);

           
                int angle = 0;

               
                proposedX_sheet = lstPropX + lastPWidth;
                proposedY_sheet = lstPropY;
                  
                // Wrap to next row if exceeding sheet width
                if (proposedX_sheet + objMargin + pWidth > sheetW)
                {
                    double unscaled_last_y_sheet = lastPanel.Proposed_PositionY_Sheet;

                    proposedX_sheet = 0;

                    var rowHeights = sheet.PanelsList.Where(i => i.Proposed_PositionY_Sheet == unscaled_last_y_sheet).Select(i => i.PanelHeight).Distinct().ToList();
                    var last_height = Scale(rowHeights.Max());

                    proposedY_sheet = lstPropY + last_height + objMargin;
                    angle = 0;

                    // Vertical overflow check
                    if (proposedY_sheet + pHeight > sheetH)
                        return false; // no room on this sheet
                }


                // Finalize placement
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                sheet.PanelsList.Add(pnl);

                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Mirror of the vertical row placer for quarter-turned panels. At 90 or 270 degrees a
        /// panel spans its PanelHeight along the sheet's X axis and its PanelWidth along Y, so
        /// widths and heights swap roles in every step. Cushions come from the 90/270 set, and new
        /// rows and empty sheets start at 90 degrees.
        /// </summary>
        private bool TryPlaceRectOnSheetHorizontal(NestingPanel pnl, clsSheet sheet, List<RectTypeInfo> typeInfos)
        {
            if (pnl == null || sheet == null) return false;

            long sheetW = Scale(sheet.SheetWidth);
            long sheetH = Scale(sheet.SheetHeight);
            NestingPanel lastPanel = sheet.PanelsList?.LastOrDefault();
            bool sameType = lastPanel != null && lastPanel.PanelName == pnl.PanelName && lastPanel.PanelWidth == pnl.PanelWidth && lastPanel.PanelHeight == pnl.PanelHeight;
             
            if (sameType)
            {
                // Start from bottom-right corner of the last placed panel
                double proposedX_sheet = 0 ;
                double proposedY_sheet = 0 ;

                // 90 is also kept when the last panel's angle is neither 90 nor 270; in that case
                // X and Y stay 0.
                int angle = 90;
                var pHeight = Scale(pnl.PanelHeight);
                var pWidth = Scale(pnl.PanelWidth);

                var pc90_90 = pnl.Cushion_90_90;
                var pc90_270 = pnl.Cushion_90_270;
                var pc270_270 = pnl.Cushion_270_270;
                var pc270_90 = pnl.Cushion_270_90;

 

                var lstPropX = Scale(lastPanel.Proposed_PositionX_Sheet);
                var lstPropY = Scale(lastPanel.Proposed_PositionY_Sheet);
                var objMargin = Scale(SelectedProfile.ObjectMargin);
              

                // Example: the last panel is at 90 with Cushion_90_90 40 and Cushion_90_270 60.
                // Since 40 is not greater, this panel turns to 270 and X = last X + scaled height
                // − 60.
                if (lastPanel.ProposedAngle == ShapeAngle.Angle_90)
                {
                    if (pc90_90 > pc90_270)
                    {
                        angle = 90;
                        proposedX_sheet = lstPropX + pHeight - pc90_90;
                    }
                    else
                    {
                        angle = 270;
                        proposedX_sheet = lstPropX + pHeight - pc90_270;
                    }
                    proposedY_sheet = lstPropY;
                }
                else if (lastPanel.ProposedAngle == ShapeAngle.Angle_270)
                {
                    if (pc270_90 > pc270_270)
                    {
                        angle = 90;
                        proposedX_sheet = lstPropX + pHeight - pc270_90;
                    }
                    else
                    {
                        angle = 270;
                        proposedX_sheet = lstPropX + pHeight - pc270_270;
                    }
                    proposedY_sheet = lstPropY;
                }
                
                
                // Wrap to next row if exceeding sheet width
                if (proposedX_sheet + objMargin + pHeight > sheetW)
                {
                    double unscaled_last_y_sheet = lastPanel.Proposed_PositionY_Sheet;

                    proposedX_sheet = 0 ;

                    // Row height here is the largest PanelWidth on the last row, which is the
                    // vertical extent of a quarter-turned panel.
                    var rowHeights = sheet.PanelsList.Where(i => i.Proposed_PositionY_Sheet == unscaled_last_y_sheet).Select(i => i.PanelWidth).Distinct().ToList();
                    var last_height = Scale(rowHeights.Max());

                    proposedY_sheet = lstPropY + last_height + objMargin;
                    angle = 90;

                    // Vertical overflow check
                    if (proposedY_sheet + pWidth > sheetH)
                        return false; // no room on this sheet
                }

                // Finalize placement
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                sheet.PanelsList.Add(pnl);

                return true;
            }
            else if (lastPanel == null)
            {
                // First panel on an empty sheet — start at (0,0)
                double proposedX_sheet = 0;
                double proposedY_sheet = 0 ;

                int angle = 90;

                // Finalize placement
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                sheet.PanelsList.Add(pnl);

                return true;
            }
            else if (lastPanel != null && !sameType)
            {
                // Different panel type — place it to the right of the last placed panel
                double proposedX_sheet = 0;
                double proposedY_sheet = 0;

                int angle = 90;
                var pHeight = Scale(pnl.PanelHeight);
                var pWidth = Scale(pnl.PanelWidth);
                // The last panel's extent along X is its PanelHeight, because it lies turned a
                // quarter.
                var lastPWidth = Scale(lastPanel.PanelHeight);
                var lastPHeight = Scale(lastPanel.PanelWidth);


                var lstPropX = Scale(lastPanel.Proposed_PositionX_Sheet);
                var lstPropY = Scale(lastPanel.Proposed_PositionY_Sheet);
                var objMargin = Scale(SelectedProfile.ObjectMargin);


                proposedX_sheet = lstPropX + lastPWidth;
                proposedY_sheet = lstPropY;

                // Wrap to next row if exceeding sheet width
                if (proposedX_sheet + objMargin + pHeight > sheetW)
                {
                    double unscaled_last_y_sheet = lastPanel.Proposed_PositionY_Sheet;

                    proposedX_sheet = 0;

                    var rowHeights = sheet.PanelsList.Where(i => i.Proposed_PositionY_Sheet == unscaled_last_y_sheet).Select(i => i.PanelWidth).Distinct().ToList();
                    var last_height = Scale(rowHeights.Max());

                    proposedY_sheet = lstPropY + last_height + objMargin;
                    angle = 90;

                    // Vertical overflow check
                    if (proposedY_sheet + pWidth > sheetH)
                        return false; // no room on this sheet
                }

                // Finalize placement
                pnl.Proposed_PositionX_Sheet = Unscale((long)proposedX_sheet) + SelectedProfile.ObjectMargin;
                pnl.Proposed_PositionY_Sheet = Unscale((long)proposedY_sheet);
                pnl.ProposedAngle = AngleIntToEnum(angle);
                pnl.IsNewPositionProposed = true;

                if (sheet.PanelsList == null)
                    sheet.PanelsList = new List<NestingPanel>();
                sheet.PanelsList.Add(pnl);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Auto placement. Gathers candidate top-left positions for every allowed rotation, drops
        /// those outside the sheet or overlapping placed rectangles, scores the rest in parallel,
        /// and commits the lowest score to the sheet's list and grid. Returns false when no
        /// rotation fits the sheet, when no candidate survives, or when the chosen box fails the
        /// final overlap recheck.
        /// </summary>
        private bool TryPlaceRectOnSheet_Normal(NestingPanel pnl, clsSheet sheet, List<RectTypeInfo> typeInfos)
        {
            // pnl is a simulation clone, so the prototype lookup matches by name and exact size.
            // When several input panels share both, the first one in typeInfos supplies the
            // rotations.
            if (pnl == null || sheet == null) return false;

            // Sheet dims in scaled int units (longs for performance)
            long sheetW = Scale(sheet.SheetWidth);
            long sheetH = Scale(sheet.SheetHeight);

            // find type info (for allowed rotations and precomputed variants)
            var typeInfo = typeInfos.FirstOrDefault(t => t.Prototype == pnl || (t.Prototype.PanelName == pnl.PanelName && t.Prototype.PanelWidth == pnl.PanelWidth && t.Prototype.PanelHeight == pnl.PanelHeight));
            // This builds type info when the panel's name and size match no prototype. Without allowed
            // rotations, it uses 0 only.
            if (typeInfo == null)
            {
                // fallback: build minimal info on the fly (not ideal)
                typeInfo = new RectTypeInfo { Prototype = pnl, AllowedRotations = pnl.AllowedRotations?.ToList() ?? new List<int> { 0 } };
                // An empty AllowedRotations list on the panel stays empty here, so no candidates
                // are built and the method returns false.
                foreach (int rot in typeInfo.AllowedRotations)
                {
                    RotatedRect rv = BuildRotatedRectFor(pnl.PanelWidth, pnl.PanelHeight, rot);
                    typeInfo.RotatedVariants[rot] = rv;
                }
            }

            // Ensure grid exists
            if (!SheetGrid.TryGetValue(sheet, out var grid))
            {
                // Sim sheets get a grid when they are created, so this builds one, sized from this
                // panel alone, only for a sheet that has none.
                grid = new RectSpatialGrid(ChooseGridCellSizeForPanels(new List<NestingPanel> { pnl }));
                SheetGrid[sheet] = grid;
            }

            // We track placed rectangles on the sheet's PanelsList as we place.
            List<PlacedRect> existing = new List<PlacedRect>();
            // existing is used only to seed candidate positions; the overlap checks go through the
            // grid.
            if (sheet.PanelsList != null)
            {
                foreach (var ex in sheet.PanelsList)
                {
                    // if it's a wrapper (simulated panel), pull the PlacedRect directly
                    if (ex is PlacedRectAsNestingWrapper w)
                    {
                        // A wrapper carries the exact PlacedRect committed to the grid, including
                        // its rotation and corners.
                        existing.Add(w.Placed);
                    }
                    else
                    {
                        // a real NestingPanel with proposed placement
                        if (ex.IsNewPositionProposed)
                        {
                            // A plain panel is rebuilt from its stored position using its
                            // unrotated width and height.
                            var rectObb = new PlacedRect
                            {
                                OriginalPanel = ex,
                                Rotation = EnumToAngleInt(ex.ProposedAngle),
                                LeftScaled = Scale(ex.Proposed_PositionX_Sheet),
                                TopScaled = Scale(ex.Proposed_PositionY_Sheet),
                                WidthScaled = Scale(ex.PanelWidth),
                                HeightScaled = Scale(ex.PanelHeight)
                            };
                            if (rectObb.Rotation % 90 != 0)
                            {
                                var rv = BuildRotatedRectFor(ex.PanelWidth, ex.PanelHeight, rectObb.Rotation);
                                rectObb.Corners = BuildObbCornersAbsolute(rectObb.LeftScaled, rectObb.TopScaled, rv);
                            }
                            existing.Add(rectObb);
                        }
                    }
                }
            }

            // Build candidate positions in SCALED ints
            var candidates = new List<(long left, long top, int rotation, RotatedRect rv)>();
            // A missing profile counts as zero margin here.
            long marginScaled = Scale(SelectedProfile?.ObjectMargin ?? 0);

            // For each allowed rotation variant (prebuilt)
            foreach (int rot in typeInfo.AllowedRotations)
            {
                // obtain prebuilt rotated variant
                if (!typeInfo.RotatedVariants.TryGetValue(rot, out var rv))
                {
                    // Rotations without a prebuilt variant are built on demand.
                    rv = BuildRotatedRectFor(pnl.PanelWidth, pnl.PanelHeight, rot);
                }

                // skip if the rotated rect can never fit within sheet bounds considering margin
                if (rv.WidthScaled + 2 * marginScaled > sheetW || rv.HeightScaled + 2 * marginScaled > sheetH) continue;

                // Seed 1: sheet corners
                candidates.Add((marginScaled, marginScaled, rot, rv));
                // Three corner seeds, each inset by the margin: top-left, top-right and
                // bottom-left.
                candidates.Add((sheetW - marginScaled - rv.WidthScaled, marginScaled, rot, rv));
                candidates.Add((marginScaled, sheetH - marginScaled - rv.HeightScaled, rot, rv));

                // Seed 2: relative to existing placed rects
                foreach (var pr in existing)
                {
                    // to right
                    candidates.Add((pr.RightScaled + marginScaled, pr.TopScaled, rot, rv));
                    // below
                    candidates.Add((pr.LeftScaled, pr.BottomScaled + marginScaled, rot, rv));
                    // diagonal
                    candidates.Add((pr.RightScaled + marginScaled, pr.BottomScaled + marginScaled, rot, rv));
                    // aligned same as existing top-left
                    candidates.Add((pr.LeftScaled, pr.TopScaled, rot, rv));
                    // left of existing (will be pruned if out of bounds)
                    candidates.Add((pr.LeftScaled - marginScaled - rv.WidthScaled, pr.TopScaled, rot, rv));
                    // Six seeds per placed rectangle: to its right, below it, diagonal, at its own
                    // top-left, to its left and above it. Seeds that lie off the sheet are
                    // rejected by the bounds test in the parallel loop.
                    candidates.Add((pr.LeftScaled, pr.TopScaled - marginScaled - rv.HeightScaled, rot, rv));
                }

                // Seed 3: coarse fixed grid positions (coarse seeding)
                int step = Math.Max(ScaleInt(10), (int)Math.Round(Math.Min(rv.WidthScaled, rv.HeightScaled) / 2.0));
                // The grid step is half the shorter rotated side, kept between 10 and 100 units.
                // At ScaleFactor 100 a 3000 × 800 footprint gives 400, which is raised to 1000, so
                // a seed lands every 10 units. A 2000 × 1000-unit sheet then yields roughly 20,000
                // seeds per rotation, far above the cap applied later.
                step = Math.Min(step, ScaleInt(100));
                for (long gy = marginScaled; gy <= sheetH - marginScaled - rv.HeightScaled; gy += step)
                {
                    for (long gx = marginScaled; gx <= sheetW - marginScaled - rv.WidthScaled; gx += step)
                    {
                        candidates.Add((gx, gy, rot, rv));
                    }
                }
            }

            // No rotation fits inside the sheet with a margin on both sides.
            if (candidates.Count == 0) return false;

            // prune duplicates (dictionary keyed)
            var uniq = new Dictionary<long, (long left, long top, int rotation, RotatedRect rv)>();
            foreach (var c in candidates)
            {
                // Because ^ binds tighter than |, the key is the low 32 bits of left OR-ed with
                // (top's low 32 bits shifted up, XOR rotation). The first candidate producing a
                // key is kept, and later ones with the same key are dropped.
                long key = (c.left & 0xffffffffL) | ((c.top & 0xffffffffL) << 32) ^ c.rotation;
                if (!uniq.ContainsKey(key)) uniq[key] = c;
            }

            // Sort candidates deterministically (y then x then rotation)
            var sorted = uniq.Values.ToList();
            // Sorting makes the candidate order independent of the order the seeds were added in.
            sorted.Sort((a, b) => {
                int t = a.top.CompareTo(b.top);
                if (t != 0) return t;
                t = a.left.CompareTo(b.left);
                if (t != 0) return t;
                return a.rotation.CompareTo(b.rotation);
            });

            // Positions whose box overlaps a placed quarter-turned box are taken, so they are
            // dropped before the cap; else a filled top strip uses it up and the free positions
            // below are never tried.
            sorted.RemoveAll(c => grid.Query(new RectI(c.left, c.top, c.left + c.rv.WidthScaled, c.top + c.rv.HeightScaled)).Any(r => c.rotation % 90 == 0 && r.Rotation % 90 == 0 &&
                c.left < r.RightScaled && r.LeftScaled < c.left + c.rv.WidthScaled && c.top < r.BottomScaled && r.TopScaled < c.top + c.rv.HeightScaled));

            // cap candidate count for performance
            const int MAX_CAND = 2000;
            // Candidates are sorted by top, then left, then rotation before the cap, so only the
            // 2000 topmost free positions are tried.
            if (sorted.Count > MAX_CAND) sorted = sorted.GetRange(0, MAX_CAND);

            // Evaluate candidates in parallel (deterministic chosen via score)
            object bestLock = new object();
            // Shared by the parallel workers and only touched inside the lock. A candidate
            // replaces the best only with a strictly lower score, so among equal scores the one
            // that reaches the lock first is kept, and the choice can differ between runs.
            double bestScore = double.MaxValue;
            PlacedRect bestPlaced = null;

            var popts = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Math.Min(MaxParallelism, Environment.ProcessorCount)) };

            Parallel.ForEach(sorted, popts, cand =>
            {
                long left = cand.left;
                long top = cand.top;
                var rv = cand.rv;
                int rot = cand.rotation;

                // The margin keeps candidates away from the sheet edges. Between parts it only
                // widens the neighbour query, because the overlap tests below use the candidate
                // box itself.
                long effectiveMargin = marginScaled;

                // Must fit inside sheet bounds with margin
                if (left < effectiveMargin || top < effectiveMargin) return;
                if (left + rv.WidthScaled > sheetW - effectiveMargin || top + rv.HeightScaled > sheetH - effectiveMargin) return;

                // Query local neighborhood from sheet grid, expanded by the margin
                var gridQueryRect = new RectI(left - effectiveMargin, top - effectiveMargin,
                                              left + rv.WidthScaled + effectiveMargin, top + rv.HeightScaled + effectiveMargin);
                // Query returns every rectangle registered in a touched cell, so neighbours can
                // lie up to a cell away. All of them count for scoring, while only those whose
                // boxes overlap reach the exact tests.
                var neighbors = grid.Query(gridQueryRect);

                bool collision = false;
                // For each neighbor perform overlap tests:
                //  - if both rects are axis aligned (rot % 90 == 0), test axis-aligned overlap
                //  - otherwise do OBB SAT against neighbor's polygon (computed from PlacedRect.Corners or AABB)
                foreach (var ex in neighbors)
                {
                    // quick AABB reject
                    bool aabbOverlap = !(ex.RightScaled <= left || ex.LeftScaled >= left + rv.WidthScaled ||
                                         ex.BottomScaled <= top || ex.TopScaled >= top + rv.HeightScaled);
                    // Boxes that only share an edge pass this test as non-overlapping, since the
                    // comparisons use <= and >=.
                    if (!aabbOverlap) continue;

                    bool candAxisAligned = (rot % 90 == 0);
                    bool neighborAxisAligned = (ex.Rotation % 90 == 0);

                    if (candAxisAligned && neighborAxisAligned)
                    {
                        // fully AABB test
                        bool overlap = !(left + rv.WidthScaled <= ex.LeftScaled || left >= ex.RightScaled ||
                                         top + rv.HeightScaled <= ex.TopScaled || top >= ex.BottomScaled);
                        if (overlap) { collision = true; break; }
                    }
                    else
                    {
                        // polygonal SAT test
                        var candCorners = BuildObbCornersAbsolute(left, top, rv);
                        // A neighbour without stored corners is rebuilt from its stored box size
                        // and rotation.
                        var neighborCorners = ex.Corners ?? BuildObbCornersAbsolute(ex.LeftScaled, ex.TopScaled, BuildRotatedRectFor(                                       Unscale(ex.WidthScaled),                                                                                      Unscale(ex.HeightScaled),                                  ex.Rotation));

                        if (ObbOverlapSAT(candCorners, neighborCorners))
                        {
                            collision = true; break;
                        }
                    }
                }

                if (collision) return;

                // score this candidate
                double score = ScoreRectPlacement(left, top, rv, neighbors, sheetW, sheetH);

                // Comparing and storing under one lock keeps bestScore and bestPlaced in step
                // across workers.
                lock (bestLock)
                {
                    if (score < bestScore)
                    {
                        bestScore = score;
                        // Corners is filled whenever the variant has centred corners, which
                        // BuildRotatedRectFor sets for every rotation, so committed rectangles
                        // carry absolute corners.
                        bestPlaced = new PlacedRect
                        {
                            OriginalPanel = pnl,
                            Rotation = rot,
                            LeftScaled = left,
                            TopScaled = top,
                            WidthScaled = rv.WidthScaled,
                            HeightScaled = rv.HeightScaled,
                            Corners = (rv.CornersCentered != null) ? BuildObbCornersAbsolute(left, top, rv) : null
                        };
                    }
                }
            });

            // Every candidate collided with a placed rectangle.
            if (bestPlaced == null) return false;
 
            // Rechecks only the chosen box against the grid. If it overlaps a neighbour, the
            // method gives up on this sheet instead of trying the next-best candidate.
            var gridq = grid.Query(new RectI(bestPlaced.LeftScaled, bestPlaced.TopScaled, bestPlaced.RightScaled, bestPlaced.BottomScaled));
            if (gridq != null)
            {
                foreach (var ex in gridq)
                {
                    bool aabbOverlap = !(ex.RightScaled <= bestPlaced.LeftScaled || ex.LeftScaled >= bestPlaced.RightScaled ||
                                         ex.BottomScaled <= bestPlaced.TopScaled || ex.TopScaled >= bestPlaced.BottomScaled);
                    if (!aabbOverlap) continue;

                    var neighborCorners = ex.Corners ?? BuildObbCornersAbsolute(ex.LeftScaled, ex.TopScaled, BuildRotatedRectFor(Unscale(ex.WidthScaled), Unscale(ex.HeightScaled), ex.Rotation));
                    if (ObbOverlapSAT(bestPlaced.Corners, neighborCorners))
                    {
                        // Found overlap — refuse placement
                        return false;
                    }
                }
            }

            // success: commit PlacedRect into grid and attach wrapper into sheet list so the UI/other code sees a NestingPanel
            if (sheet.PanelsList == null) sheet.PanelsList = new List<NestingPanel>();
            // The wrapper exposes the placement as a NestingPanel, so the sheet's list, later
            // scans for existing rectangles and DoStartNesting can all read it.
            var wrapper = new PlacedRectAsNestingWrapper(bestPlaced);
            sheet.PanelsList.Add(wrapper);
            // Added to the grid after the parallel loop has finished, so later placements on this
            // sheet see it.
            grid.Add(bestPlaced);

            return true;
        }

        /// <summary>
        /// Lower is better: score = 2·top + 0.5·left + 10·(gap to nearest neighbour in units) +
        /// 1000·(1 − covered fraction). The covered fraction is the area of the queried neighbours
        /// plus this box, over the sheet area. Example at ScaleFactor 100: a 10000 × 5000 sheet
        /// with no neighbours and a 500 × 300 box at top 0, left 200 gives 0 + 100 + 10·2 + 1000·(1
        /// − 0.003) = 1117.
        /// </summary>
        private double ScoreRectPlacement(long left, long top, RotatedRect rv, List<PlacedRect> neighbors, long sheetW, long sheetH)
        {
            // Score = area_penalty + wall_penalty + wall_fill_bonus (lower better)
            double regionArea = rv.WidthScaled * (double)rv.HeightScaled;

            // top/left preference (drives rows)
            double topLeftScore = (double)top * 2.0 + (double)left * 0.5;

            // occupied area of the neighbors plus this rect, relative to the sheet area
            double occupied = 0.0;
            if (neighbors != null)
            {
                foreach (var nb in neighbors)
                {
                    occupied += nb.WidthScaled * (double)nb.HeightScaled;
                }
            }
            double placedAreaIfWe = occupied + regionArea;
            // Taking the max with 1 keeps a zero-area sheet from dividing by zero.
            double bounding = Math.Max(1.0, (double)sheetW * (double)sheetH);
            double waste = placedAreaIfWe / bounding; // 1.0 is perfect

            // wall-hug influence: smaller when close to neighbors
            double wallHugScore = 0;
            if (neighbors != null && neighbors.Count > 0)
            {
                double minDist = double.MaxValue;
                foreach (var nb in neighbors)
                {
                    // dx and dy are the gaps between the two boxes along each axis, and zero where
                    // they overlap on that axis. pd is therefore the edge or corner distance, and
                    // zero for touching boxes.
                    double dx = Math.Max(0, Math.Max(nb.LeftScaled - (left + rv.WidthScaled), left - (nb.LeftScaled + nb.WidthScaled)));
                    double dy = Math.Max(0, Math.Max(nb.TopScaled - (top + rv.HeightScaled), top - (nb.TopScaled + nb.HeightScaled)));
                    double pd = Math.Sqrt(dx * dx + dy * dy);
                    if (pd < minDist) minDist = pd;
                }
                if (double.IsInfinity(minDist) || double.IsNaN(minDist)) minDist = Math.Max(1.0, Scale(1)); // tiny
                // Dividing by Scale(1) turns the scaled distance back into units.
                wallHugScore = minDist / Math.Max(1.0, Scale(1)); // normalized distance (in units)
            }
            else
            {
                // no neighbors — prefer being near origin
                wallHugScore = Math.Sqrt(left * (double)left + top * (double)top) / Math.Max(1.0, Scale(1));
            }

            // final score (lower is better)
            return topLeftScore * 1.0 + wallHugScore * 10.0 + (1.0 - waste) * 1000.0;
        }

        // -------------------------
        // Rotated rect helper functions
        // -------------------------
        private RotatedRect BuildRotatedRectFor(double width, double height, int rotationDegrees)
        {
            // Compute scaled ints for panel width & height (integers)
            long w = Scale(width);
            long h = Scale(height);

            // Normalises any integer angle into 0–359, so -90 becomes 270 and 450 becomes 90.
            int rot = ((rotationDegrees % 360) + 360) % 360;

            // quick axis setup for 0/90/180/270
            var rv = new RotatedRect { Rotation = rot };

            // Quarter turns get exact axes; at 90 and 270 the footprint swaps width and height.
            if (rot == 0)
            {
                rv.WidthScaled = w;
                rv.HeightScaled = h;
                rv.HalfWidth = w / 2.0;
                rv.HalfHeight = h / 2.0;
                rv.AxisX = new Vector2(1.0, 0.0);
                rv.AxisY = new Vector2(0.0, 1.0);
            }
            else if (rot == 180)
            {
                rv.WidthScaled = w;
                rv.HeightScaled = h;
                rv.HalfWidth = w / 2.0;
                rv.HalfHeight = h / 2.0;
                rv.AxisX = new Vector2(-1.0, 0.0);
                rv.AxisY = new Vector2(0.0, -1.0);
            }
            else if (rot == 90)
            {
                rv.WidthScaled = h;
                rv.HeightScaled = w;
                rv.HalfWidth = h / 2.0;
                rv.HalfHeight = w / 2.0;
                rv.AxisX = new Vector2(0.0, 1.0);
                rv.AxisY = new Vector2(-1.0, 0.0);
            }
            else if (rot == 270)
            {
                rv.WidthScaled = h;
                rv.HeightScaled = w;
                rv.HalfWidth = h / 2.0;
                rv.HalfHeight = w / 2.0;
                rv.AxisX = new Vector2(0.0, -1.0);
                rv.AxisY = new Vector2(1.0, 0.0);
            }
            else
            {
                // arbitrary angle: store local axes (unit vectors)
                double a = rot * Math.PI / 180.0;
                // Example: 400 × 200 scaled at 30 degrees gives cos 0.866 and sin 0.5. Corner 1 is
                // (200·0.866 − 100·0.5, 200·0.5 + 100·0.866) = (123.2, 186.6). The four corners
                // span x −223.2 to 223.2 and y −186.6 to 186.6.
                double cos = Math.Cos(a), sin = Math.Sin(a);

                rv.HalfWidth = w / 2.0;
                rv.HalfHeight = h / 2.0;
                rv.AxisX = new Vector2(cos, sin);
                rv.AxisY = new Vector2(-sin, cos);
            }

            // corners centered on (0,0), built from the half extents along the local axes
            double halfW = rv.HalfWidth, halfH = rv.HalfHeight;

            // In local axes the corner order is (+w,+h), (−w,+h), (−w,−h), (+w,−h). The edges from
            // corner 0 to corners 1 and 3 therefore run along the two edge directions that
            // ObbOverlapSAT uses as axes.
            double x1 = halfW * rv.AxisX.X + halfH * rv.AxisY.X;
            double y1 = halfW * rv.AxisX.Y + halfH * rv.AxisY.Y;
            double x2 = -halfW * rv.AxisX.X + halfH * rv.AxisY.X;
            double y2 = -halfW * rv.AxisX.Y + halfH * rv.AxisY.Y;
            double x3 = -halfW * rv.AxisX.X - halfH * rv.AxisY.X;
            double y3 = -halfW * rv.AxisX.Y - halfH * rv.AxisY.Y;
            double x4 = halfW * rv.AxisX.X - halfH * rv.AxisY.X;
            double y4 = halfW * rv.AxisX.Y - halfH * rv.AxisY.Y;

            // Prebuild centered corners as integer points (rounded)
            rv.CornersCentered = new[] {
                new PointL((long)Math.Round(x1), (long)Math.Round(y1)),
                new PointL((long)Math.Round(x2), (long)Math.Round(y2)),
                new PointL((long)Math.Round(x3), (long)Math.Round(y3)),
                new PointL((long)Math.Round(x4), (long)Math.Round(y4))
            };

            // compute AABB of rotated shape
            double minX = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
            double maxX = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
            double minY = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
            double maxY = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));

            // The stored footprint is the axis-aligned bounding box of the corners and replaces
            // the values set above; for the 30-degree example it is 446 × 373.
            rv.WidthScaled = (long)Math.Round(maxX - minX);
            rv.HeightScaled = (long)Math.Round(maxY - minY);

            // Only a zero or negative result falls back to the unrotated size, with a minimum of
            // 1.
            if (rv.WidthScaled <= 0) rv.WidthScaled = Math.Max(1, (int)Math.Round(halfW * 2));
            if (rv.HeightScaled <= 0) rv.HeightScaled = Math.Max(1, (int)Math.Round(halfH * 2));

            // Offset from the bounding box's top-left to the rectangle's centre: 223, 187 in the
            // 30-degree example, and 200, 100 for 400 × 200 at 0 degrees.
            rv.CenterOffsetFromTopLeft = new PointL((long)Math.Round(-minX), (long)Math.Round(-minY));

            return rv;
        }

        // Build the corners of an axis-aligned rect given top-left and size (absolute, scaled ints).
        private PointL[] BuildObbCornersAbsolute(long left, long top, long width, long height)
        {
            // With Y pointing down, the corners run clockwise: top-left, top-right, bottom-right,
            // bottom-left.
            return new[]
            {
                new PointL(left, top),
                new PointL(left + width, top),
                new PointL(left + width, top + height),
                new PointL(left, top + height)
            };
        }

        // Build absolute corners of an OBB given top-left (absolute, scaled ints) and its rotated variant (rv).
        private PointL[] BuildObbCornersAbsolute(long left, long top, RotatedRect rv)
        {
            // The corners are laid around the centre found from the top-left and the variant's
            // offset, so the rotated shape sits inside the box that starts at left, top.
            long cx = left + rv.CenterOffsetFromTopLeft.X;
            long cy = top + rv.CenterOffsetFromTopLeft.Y;
            var arr = new PointL[4];
            for (int i = 0; i < 4; i++)
            {
                arr[i] = new PointL(cx + rv.CornersCentered[i].X, cy + rv.CornersCentered[i].Y);
            }
            return arr;
        }

        // -------------------------
        // SAT overlap test (4-corner polygons as float or ints). We'll treat them as polygons.
        // -------------------------
        private bool ObbOverlapSAT(PointL[] A, PointL[] B)
        {
            // Missing corners count as no overlap.
            if (A == null || B == null) return false;
            // Edge directions of A (unique) and B (unique) -- we check 4 edges total
            var axes = new List<Vector2>(4);

            // A edges
            axes.Add(Normalize(ToVec(A[1], A[0])));
            axes.Add(Normalize(ToVec(A[3], A[0]))); // secondary axis roughly orthogonal

            // B edges
            axes.Add(Normalize(ToVec(B[1], B[0])));
            axes.Add(Normalize(ToVec(B[3], B[0])));

            // For two rectangles, the two edge directions of each are the only candidate
            // separating axes, so four projections decide the test. Intervals that only touch
            // (maxA equal to minB) are not separated, so touching polygons count as overlapping.
            foreach (var axis in axes)
            {
                ProjectOntoAxis(A, axis, out double minA, out double maxA);
                ProjectOntoAxis(B, axis, out double minB, out double maxB);
                if (maxA < minB || maxB < minA) return false; // separating axis found
            }

            return true;
        }

        private Vector2 ToVec(PointL a, PointL b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }

        private Vector2 Normalize(Vector2 v)
        {
            double len = Math.Sqrt(v.X * v.X + v.Y * v.Y);
            // A zero-length edge gives a zero axis, onto which both polygons project to 0, so that
            // axis never separates them.
            if (len <= 1e-9) return new Vector2(0, 0);
            return new Vector2(v.X / len, v.Y / len);
        }

        private void ProjectOntoAxis(PointL[] poly, Vector2 axis, out double min, out double max)
        {
            min = double.PositiveInfinity;
            max = double.NegativeInfinity;
            foreach (var p in poly)
            {
                double proj = p.X * axis.X + p.Y * axis.Y;
                if (proj < min) min = proj;
                if (proj > max) max = proj;
            }
        }

        // small helper to append to log
        private void _logAppend(string s)
        {
            // Append errors are swallowed, so logging cannot interrupt nesting.
            try
            {
                _log.AppendLine(s);
            }
            catch { }
        }

        // -------------------------
        // RectSpatialGrid helpers (works with scaled ints)
        // -------------------------
        private int ChooseGridCellSizeForPanels(List<NestingPanel> panels)
        {
            // choose a cell size proportional to average panel diagonal
            if (panels == null || panels.Count == 0) return ScaleInt(50);

            // The cell size is a third of the average scaled diagonal, held between 5 and 200
            // units. Panels of 30 × 40 (diagonal 50) at ScaleFactor 100 give 5000 / 3 ≈ 1667. Null
            // panels and panels with a non-positive side are skipped; if none are left, the size
            // is 50 units.
            double sumDiag = 0;
            int cnt = 0;
            foreach (var p in panels)
            {
                if (p == null) continue;
                double w = p.PanelWidth;
                double h = p.PanelHeight;
                if (w <= 0 || h <= 0) continue;
                double diag = Math.Sqrt(w * w + h * h);
                sumDiag += diag;
                cnt++;
            }
            if (cnt == 0) return ScaleInt(50);
            double avgDiag = sumDiag / cnt;
            int cellSize = (int)Math.Max(ScaleInt(5), Math.Min(ScaleInt(200), Math.Round(Scale(avgDiag) / 3.0)));
            // Reached when scaling yields a non-positive size, for example with a ScaleFactor of 0
            // or less; RectSpatialGrid also raises any non-positive size to 1.
            if (cellSize <= 0) cellSize = ScaleInt(10);
            return cellSize;
        }

        private List<RectTypeInfo> PrecomputeRectTypes(List<NestingPanel> panels)
        {
            // Makes one entry per non-null input panel, so panels sharing a name and size produce
            // repeated entries and lookups take the first. A null or empty AllowedRotations
            // becomes rotation 0 only.
            var infos = new List<RectTypeInfo>();

            foreach (var p in panels)
            {
                if (p == null) continue;
                var rtf = new RectTypeInfo { Prototype = p, AllowedRotations = (p.AllowedRotations != null && p.AllowedRotations.Count > 0) ? new List<int>(p.AllowedRotations) : new List<int> { 0 } };

                // build rotated variants for each allowed rotation
                foreach (int rot in rtf.AllowedRotations)
                {
                    rtf.RotatedVariants[rot] = BuildRotatedRectFor(p.PanelWidth, p.PanelHeight, rot);
                }

                infos.Add(rtf);
            }

            return infos;
        }

        /// <summary>
        /// The clone copies the size, name, rotations, source and the eight cushion values, and
        /// keeps the source panel as its OriginalPanel. It starts without a proposed position.
        /// </summary>
        private NestingPanel ClonePanelForSimulation(NestingPanel src)
        {
            if (src == null) return null;
            var c = new NestingPanel()
            {
                PanelWidth = src.PanelWidth,
                PanelHeight = src.PanelHeight,
                PanelName = src.PanelName,
                AllowedRotations = (src.AllowedRotations != null && src.AllowedRotations.Count > 0) ? new List<int>(src.AllowedRotations) : new List<int> { 0 },
                SourcePanel = src.SourcePanel,
                IsNewPositionProposed = false,
                SourceShapeImageNew = src.SourceShapeImageNew,
                OriginalPanel = src
            };

            // copy cushion values
            try
            {
                // A failing cushion getter or setter is swallowed, which leaves the cushions
                // copied so far and the rest at the clone's defaults.
                c.Cushion_0_0 = src.Cushion_0_0;
                c.Cushion_0_180 = src.Cushion_0_180;
                c.Cushion_180_180 = src.Cushion_180_180;
                c.Cushion_180_0 = src.Cushion_180_0;
                c.Cushion_90_90 = src.Cushion_90_90;
                c.Cushion_90_270 = src.Cushion_90_270;
                c.Cushion_270_270 = src.Cushion_270_270;
                c.Cushion_270_90 = src.Cushion_270_90;
            }
            catch { }

            return c;
        }

        // -------------------------
        // Sheet creation wrappers / collision util
        // -------------------------
        private clsSheet CreateNewSheet(string name, List<NestingPanel> panelsForThisSheet = null)
        {
            // Determine the previous sheet reference (if any) BEFORE creating the new sheet
            clsSheet prior = null;
            // The previous sheet is the last one added to AllCreatedSheets. DoStartNesting adds
            // each sheet before creating the next, so the chain follows creation order.
            if (AllCreatedSheets.Count > 0)
                prior = AllCreatedSheets[AllCreatedSheets.Count - 1];

            // Create sheet object (clsSheet will only attach to prior if prior != null)
            clsSheet s = new clsSheet(
                ++CurrentSheetNumber,
                prior,                            // <-- pass the PRIOR sheet (null for the first)
                SelectedProfile.SheetWidth,
                SelectedProfile.SheetHeight,
                null,
                SelectedProfile.ObjectMargin,
                CanvasWidth,
                CanvasHeight,
                name
            );

            // Adding to AllCreatedSheets is the caller's responsibility (avoids duplicates).

            // Build sheet spatial grid (use panels for grid cell sizing heuristics)
            int gridCell = ChooseUniformGridCellSize(panelsForThisSheet);
            // The real sheet gets a grid too, sized from the simulated panels, and replaces any
            // entry under the same key.
            SheetGrid[s] = new RectSpatialGrid(gridCell);

            return s;
        }

        private clsSheet CreateSimSheet(string name, clsSheet prevSim, List<NestingPanel> panelsForThisSim = null)
        {
            // All simulated sheets share id -1, and each is told which sim sheet came before it.
            var s = new clsSheet(
                -1,                   // temp sheet id
                prevSim,              // previous simulated sheet
                SelectedProfile.SheetWidth,
                SelectedProfile.SheetHeight,
                null,
                SelectedProfile.ObjectMargin,
                CanvasWidth,
                CanvasHeight,
                name);

            // SimulatePlacement calls this without panels, so the grid gets the 50-unit default,
            // which that caller then replaces.
            int gridCell = ChooseUniformGridCellSize(panelsForThisSim);
            SheetGrid[s] = new RectSpatialGrid(gridCell);
            // Guarantees a list, so the placers' LastOrDefault returns null and they take the
            // empty-sheet branch.
            if (s.PanelsList == null) s.PanelsList = new List<NestingPanel>();
            return s;
        }

        // uniform grid size helper (used for sheets)
        private int ChooseUniformGridCellSize(List<NestingPanel> panels)
        {
            // Follows the same rule as ChooseGridCellSizeForPanels, but a null entry in the list
            // throws here instead of being skipped.
            if (panels == null || panels.Count == 0) return ScaleInt(50);
            double sumDiag = 0;
            int cnt = 0;
            foreach (var p in panels)
            {
                double w = p.PanelWidth;
                double h = p.PanelHeight;
                if (w <= 0 || h <= 0) continue;
                sumDiag += Math.Sqrt(w * w + h * h);
                cnt++;
            }
            if (cnt == 0) return ScaleInt(50);
            double avgDiag = sumDiag / cnt; // in units
            int cellSize = (int)Math.Max(ScaleInt(5), Math.Min(ScaleInt(200), Math.Round(Scale(avgDiag) / 3.0)));
            if (cellSize <= 0) cellSize = ScaleInt(10);
            return cellSize;
        }

        // -------------------------
        // Small utilities
        // -------------------------
        private static ShapeAngle AngleIntToEnum(int angle)
        {
            // C#'s % keeps the sign, so -90 stays -90 and maps to Angle_0, while 450 becomes 90
            // and maps to Angle_90.
            switch (angle % 360)
            {
                case 0: return ShapeAngle.Angle_0;
                case 90: return ShapeAngle.Angle_90;
                case 180: return ShapeAngle.Angle_180;
                case 270: return ShapeAngle.Angle_270;
                // non-multiples of 90 fall back to 0
                default: return ShapeAngle.Angle_0;
            }
        }

        /// <summary>
        /// Unknown enum values map to 0, so the result is always 0, 90, 180 or 270.
        /// </summary>
        private int EnumToAngleInt(ShapeAngle a)
        {
            switch (a)
            {
                case ShapeAngle.Angle_0: return 0;
                case ShapeAngle.Angle_90: return 90;
                case ShapeAngle.Angle_180: return 180;
                case ShapeAngle.Angle_270: return 270;
                default: return 0;
            }
        }


        // scaling helpers (dependents: scaleFactor)
        private long Scale(double units) { return (long)Math.Round(units * ScaleFactor); }
        /// <summary>
        /// Math.Round rounds halves to even by default, so Scale turns 0.125 units at factor 100
        /// (12.5) into 12. ScaleInt then clamps the result into the int range, turning anything
        /// beyond ±2,147,483,647 into the limit.
        /// </summary>
        private int ScaleInt(double units)
        {
            // convert to scaled value and safely convert to int (clamp to int range)
            long scaled = Scale(units);
            if (scaled > int.MaxValue) return int.MaxValue;
            if (scaled < int.MinValue) return int.MinValue;
            return (int)scaled;
        }
        /// <summary>
        /// Divides by the factor from SettingsManager, not by this instance's ScaleFactor. It is
        /// static, which lets the wrapper's constructor call it.
        /// </summary>
        private static double Unscale(long scaled) { var sf = AlsaTec.Classes.Settings.SettingsManager.Current.ScaleFactor; return ((double)scaled) / sf; }

        // -------------------------
        // Data classes
        // -------------------------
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
            /// Right and Bottom are coordinates, not sizes.
            /// </summary>
            public long Left, Top, Right, Bottom;
            public RectI(long l, long t, long r, long b)
            {
                Left = l; Top = t; Right = r; Bottom = b;
            }
        }

        // Rect type info precomputed for allowed rotations
        private class RectTypeInfo
        {
            /// <summary>
            /// The first input panel of this name and size in typeInfos order; lookups compare
            /// against it.
            /// </summary>
            public NestingPanel Prototype;
            public List<int> AllowedRotations;
            /// <summary>
            /// Keyed by the rotation in degrees exactly as listed in AllowedRotations, before
            /// normalisation.
            /// </summary>
            public Dictionary<int, RotatedRect> RotatedVariants = new Dictionary<int, RotatedRect>();
        }

        private class RotatedRect
        {
            public int Rotation;
            /// <summary>
            /// Footprint of the rotated shape as an axis-aligned box, not the panel's own width.
            /// </summary>
            public long WidthScaled;
            public long HeightScaled;
            public PointL[] CornersCentered; // polygon corners centered on (0,0) in scaled ints
            /// <summary>
            /// Half of the unrotated panel size (swapped at 90 and 270), used to build the corners.
            /// </summary>
            public double HalfWidth;
            public double HalfHeight;
            /// <summary>
            /// Unit vectors of the panel's local width and height directions.
            /// </summary>
            public Vector2 AxisX;
            public Vector2 AxisY;
            public PointL CenterOffsetFromTopLeft; // placed.left + CenterOffsetFromTopLeft.X -> center absolute position
        }

        // Placed rect record (stored in grid)
        private class PlacedRect
        {
            public NestingPanel OriginalPanel; // set on commit
            public NestingPanel OriginalClone; // used during simulation
            public int Rotation;
            public long LeftScaled, TopScaled;
            public long WidthScaled, HeightScaled;
            public PointL[] Corners; // if rotated, absolute corners; null if axis aligned

            public NestingPanel OriginalForUICopy => OriginalPanel;

            /// <summary>
            /// Right and Bottom are exclusive: a rect starting at 0 with width 100 ends at 100, and
            /// a neighbour starting at 100 does not overlap it in the box tests.
            /// </summary>
            public long RightScaled { get => LeftScaled + WidthScaled; }
            public long BottomScaled { get => TopScaled + HeightScaled; }
            public NestingPanel Original => OriginalPanel;
        }

        // Spatial grid that stores PlacedRects in scaled int coordinates
        private class RectSpatialGrid
        {
            /// <summary>
            /// Cell edge length in scaled units, always at least 1.
            /// </summary>
            private readonly int CellSize;
            private readonly ConcurrentDictionary<(int, int), ConcurrentBag<PlacedRect>> grid = new ConcurrentDictionary<(int, int), ConcurrentBag<PlacedRect>>();

            public RectSpatialGrid(int cellSize)
            {
                // A non-positive size becomes 1, which keeps cell lookups from dividing by zero.
                if (cellSize <= 0) cellSize = 1;
                CellSize = cellSize;
            }

            /// <summary>
            /// Cell indices come from flooring coordinate / CellSize, so negative coordinates land
            /// in cell -1 and below. The right and bottom edges are included: with cell size 1000,
            /// a box from 0 to 1000 covers cells 0 and 1.
            /// </summary>
            private (int xMin, int yMin, int xMax, int yMax) GetCellsForRect(long left, long top, long right, long bottom)
            {
                int xMin = (int)Math.Floor(left / (double)CellSize);
                int xMax = (int)Math.Floor(right / (double)CellSize);
                int yMin = (int)Math.Floor(top / (double)CellSize);
                int yMax = (int)Math.Floor(bottom / (double)CellSize);
                return (xMin, yMin, xMax, yMax);
            }

            /// <summary>
            /// Registers the rect in every cell its box touches; ConcurrentBag allows queries to
            /// run while adds happen.
            /// </summary>
            public void Add(PlacedRect pr)
            {
                var cellRange = GetCellsForRect(pr.LeftScaled, pr.TopScaled, pr.RightScaled, pr.BottomScaled);
                for (int xi = cellRange.xMin; xi <= cellRange.xMax; xi++)
                {
                    for (int yi = cellRange.yMin; yi <= cellRange.yMax; yi++)
                    {
                        var key = (xi, yi);
                        grid.GetOrAdd(key, _ => new ConcurrentBag<PlacedRect>()).Add(pr);
                    }
                }
            }

            public List<PlacedRect> Query(RectI bounds)
            {
                // The HashSet removes repeats of a rect registered in several cells, comparing by
                // reference.
                var found = new HashSet<PlacedRect>();
                var cellRange = GetCellsForRect(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                for (int xi = cellRange.xMin; xi <= cellRange.xMax; xi++)
                {
                    for (int yi = cellRange.yMin; yi <= cellRange.yMax; yi++)
                    {
                        var key = (xi, yi);
                        if (grid.TryGetValue(key, out var bag))
                        {
                            foreach (var pr in bag) found.Add(pr);
                        }
                    }
                }
                // Rects are returned without filtering by the bounds; callers run their own
                // overlap tests.
                return found.ToList();
            }
        }

        // wrapper so we can insert a PlacedRect into List<NestingPanel> (sheet.PanelsList)
        private class PlacedRectAsNestingWrapper : NestingPanel
        {
            /// <summary>
            /// The PlacedRect committed to the grid, read back when TryPlaceRectOnSheet_Normal
            /// rebuilds the existing list.
            /// </summary>
            public PlacedRect Placed;
            public PlacedRectAsNestingWrapper(PlacedRect p)
            {
                Placed = p;
                // initialize base NestingPanel fields
                PanelWidth = Unscale(p.WidthScaled);
                // Width and height are the rotated footprint, so at 90 or 270 they hold the
                // panel's height and width.
                PanelHeight = Unscale(p.HeightScaled);
                PanelName = p.Original?.PanelName ?? "Placed";
                // p.Original is the clone that TryPlaceRectOnSheet_Normal placed, so OriginalPanel
                // resolves to the input panel it was cloned from, which DoStartNesting then
                // updates.
                SourcePanel = p.Original.SourcePanel;
                OriginalPanel = p.Original.OriginalPanel;
                IsNewPositionProposed = true;
                Proposed_PositionX_Sheet = Unscale(p.LeftScaled);
                Proposed_PositionY_Sheet = Unscale(p.TopScaled);
                // The enum keeps only quarter turns; any other rotation is reported as Angle_0.
                ProposedAngle = AngleIntToEnum(p.Rotation);
            }
        }
    }
}
