/*
 * Runs media nesting in CorelDRAW on a copy of the input file. LoadNestingData copies the input to
 * TempFilePath, opens the copy and resizes its page to the canvas. Each direct non-text child of a
 * top-level group becomes a NestingPanel, tagged with that group's size text, and the Combine
 * methods regroup these panels for the viewers. StartMediaNesting copies each viewer's choices
 * into its panels and nests each group on a worker thread. The sheets are laid out one after
 * another, every placed shape is moved onto them, and SaveOutputFile saves the copy.
 */
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Settings;
using AlsaTec.User_Controls;
using Corel.Interop.VGCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Classes.Nesting
{
    /// <summary>
    /// One media-nesting session: a copy of the input at TempFilePath is opened, its panels are
    /// grouped, each group is nested onto sheets and the panels are moved there.
    /// </summary>
    public class clsNesting
    {
        /// <summary>
        /// Set by LoadNestingData; the worker uses it for the document and for drawing sheet
        /// borders.
        /// </summary>
        private Corel.Interop.VGCore.Application app;
        /// <summary>
        /// This is the opened copy, and SaveOutputFile saves it, so a load must have succeeded
        /// first.
        /// </summary>
        private Document doc;
        /// <summary>
        /// Replaced on each load. The Combine methods group from this list, and nesting uses the
        /// panels held by the viewers.
        /// </summary>
        private List<NestingPanel> Panels = new List<NestingPanel>();

        public CurrentNestingStep CurrentStep { get; set; }
        public List<ExistingPanelPointData> ExistingPointsData { get; set; } = new List<ExistingPanelPointData>();
        public string InputCDRFile { get; set; }
        public string TempFilePath { get; }
        public Button lblCurrentStep { get; set; }
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public FlowLayoutPanel nesting_flpMediaNestingItems { get; set; }
        public RichTextBox rtbLog { get; set; }
        public Button btnStopWork { get; set; }
        public ProgressBar pbrProgress { get; set; }
        public Panel nesting_pnlMain { get; set; }
        public clsNestingProfile SelectedProfile { get; set; }

        public clsNesting()
        {
            // The timestamp to the millisecond gives each session its own name. The path stays
            // fixed for the object's life, so reloading overwrites the same copy.
            TempFilePath = Path.Combine(Path.GetTempPath(), "nesting_file_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".cdr");
        }

        public void UpdateLog(string msg)
        {
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new Action(() => UpdateLog(msg)));
                return;
            }
            rtbLog.AppendText(DateTime.Now.ToString("\nhh:mm:ss: ") + msg);
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.ScrollToCaret();
        }

        private void OnUI(Control c, Action a)
        {
            // Invoke blocks until the action has run on the control's thread.
            if (c.InvokeRequired) c.Invoke(a); else a();
        }

        private void SetStep(CurrentNestingStep step)
        {
            CurrentStep = step;
            OnUI(lblCurrentStep, () => lblCurrentStep.Text = step.ToString());
        }

        /// <summary>
        /// Starts work on a worker thread with the tab disabled and the progress bar shown.
        /// </summary>
        private void RunWorker(ThreadStart work)
        {
            // Runs on the UI thread before the worker starts. The finally block restores the tab
            // even when the work throws.
            pbrProgress.Visible = true;
            nesting_pnlMain.Enabled = false;
            new Thread(() =>
            {
                try { work(); }
                finally
                {
                    OnUI(nesting_pnlMain, () => { pbrProgress.Visible = false; nesting_pnlMain.Enabled = true; });
                }
            }) { Priority = ThreadPriority.Highest }.Start();
        }

        #region Loading
        public void LoadNestingData()
        {
            try
            {
                UpdateLog("Launching CorelDraw Application...");
                // Fetched on the UI thread, so a failure here shows a message box instead of a log
                // line.
                app = CorelSessionManager.GetApplication(true);
                nesting_flpMediaNestingItems.Controls.Clear();
                RunWorker(DoLoadNestingData);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading File: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DoLoadNestingData()
        {
            try
            {
                // Every open document is closed first, so the copy is the one worked on.
                foreach (Document d in app.Documents) d.Close();
                // Only the copy is opened, so the nesting and the save never touch the input.
                File.Copy(InputCDRFile, TempFilePath, true);
                doc = app.OpenDocument(TempFilePath);
                // The page is sized to the canvas before reading, so positions converted with
                // CanvasHeight match the page.
                app.ActiveLayer.Activate();
                app.ActivePage.SizeWidth = CanvasWidth;
                app.ActivePage.SizeHeight = CanvasHeight;
                UpdateLog("Reading CDR File Please wait");
                Panels = new List<NestingPanel>();
                foreach (Shape group in app.ActivePage.Shapes)
                {
                    if (group.Type != cdrShapeType.cdrGroupShape) continue;
                    // As in CDRManager: a direct text child is the group's size label, every other
                    // direct child is a panel.
                    var children = group.Shapes.Cast<Shape>().ToList();
                    // The last text child names the group's size, and a group without text gets an
                    // empty size. Example: a group holding Front, Back and the text S gives two
                    // panels, both with ParentSize S.
                    string size = children.LastOrDefault(s => s.Type == cdrShapeType.cdrTextShape)?.Text.get_Contents(cdrTextFrames.cdrNativeText) ?? "";
                    foreach (Shape s in children.Where(s => s.Type != cdrShapeType.cdrTextShape))
                    {
                        var p = new NestingPanel
                        {
                            PanelName = s.Name,
                            ParentSize = size,
                            PanelWidth = s.SizeWidth,
                            PanelHeight = s.SizeHeight,
                            PositionX = s.PositionX,
                            PositionY = clsSheet.Corel2NormalPosY(s.PositionY, CanvasHeight, s.SizeHeight),
                            CanvasHeight = CanvasHeight,
                            SourcePanel = s,
                        };
                        // The returned cache replaces the old one. ExistingPanelPointData lets a
                        // panel of the same name and size reuse an outline already traced.
                        ExistingPointsData = p.DoLoadPanelPoints(ExistingPointsData);
                        Panels.Add(p);
                    }
                }
                // The group count is the number of distinct size labels, so two groups with the
                // same label count as one.
                UpdateLog($"{Panels.Count} Panels found in {Panels.Select(p => p.ParentSize).Distinct().Count()} Size Groups");
                LoadNestingItemViewers();
                SetStep(CurrentNestingStep.Step02_Loaded);
            }
            catch (Exception ex)
            {
                UpdateLog("Error Loading File: " + ex.Message);
                SetStep(CurrentNestingStep.Step01_NotLoaded);
            }
        }
        #endregion

        #region Groups
        private void ShowGroups(List<List<NestingPanel>> groups)
        {
            OnUI(nesting_flpMediaNestingItems, () =>
            {
                nesting_flpMediaNestingItems.Controls.Clear();
                for (int i = 0; i < groups.Count; i++)
                {
                    nesting_flpMediaNestingItems.Controls.Add(new NestingItemViewer(groups[i], i + 1));
                }
            });
            UpdateLog($"{groups.Count} Nesting Groups");
        }

        /// <summary>
        /// One group for each panel of each size.
        /// </summary>
        public void LoadNestingItemViewers() => ShowGroups(NestingPanel.GetAllGroups(Panels, NestingPanelCombineScheme.NoCombine));

        /// <summary>
        /// One group for the panels of one size with the same dimensions.
        /// </summary>
        public void CombineNestingItemViewers() => ShowGroups(NestingPanel.GetAllGroups(Panels, NestingPanelCombineScheme.CombineByDimension));

        /// <summary>
        /// One group for all panels of one size.
        /// </summary>
        public void CombineSameSizeNestingItemViewers() => ShowGroups(NestingPanel.GetAllGroups(Panels, NestingPanelCombineScheme.CombineByParentSize));

        /// <summary>
        /// A copy of Panels is used, so the group list does not share the field's list.
        /// </summary>
        public void CombineAllNestingPanels() => ShowGroups(new List<List<NestingPanel>> { Panels.ToList() });
        #endregion

        #region Nesting
        public void StartMediaNesting()
        {
            // Groups are read from the viewers in display order. Each viewer's mode and rotations
            // are written into its panels before the worker starts, because Nest and FitsSheet
            // read them from the panels.
            var groups = nesting_flpMediaNestingItems.Controls.OfType<NestingItemViewer>().ToList();
            foreach (var v in groups)
            {
                foreach (var p in v.GroupPanels)
                {
                    p.NestingType = v.NestingType;
                    p.AllowedRotations = v.AllowedRotations;
                }
            }
            // The profile is read once on the UI thread, so this run keeps it even if
            // SelectedProfile changes later.
            var profile = SelectedProfile;
            UpdateLog($"Starting Media Nesting with Profile {profile.ProfileName} ({profile.SheetWidth} X {profile.SheetHeight})");
            RunWorker(() => DoStartMediaNesting(groups.Select(v => v.GroupPanels).ToList(), profile));
        }

        /// <summary>
        /// True when the panel fits an empty sheet, inside the margins, at one of its angles.
        /// </summary>
        public static bool FitsSheet(NestingPanel p, clsNestingProfile profile)
        {
            // The usable area is the sheet less a margin on each side. Example: a 60 by 100 sheet
            // with margin 0.5 leaves 59 by 99, so a 70 by 50 panel fits only at 90 or 270 degrees.
            double w = profile.SheetWidth - 2 * profile.ObjectMargin, h = profile.SheetHeight - 2 * profile.ObjectMargin;
            // A panel with no allowed rotations is tested at 0 degrees only.
            return p.AllowedRotations.DefaultIfEmpty(0).Any(r => r % 180 == 0 ? p.PanelWidth <= w && p.PanelHeight <= h : p.PanelHeight <= w && p.PanelWidth <= h);
        }

        private void DoStartMediaNesting(List<List<NestingPanel>> groups, clsNestingProfile profile)
        {
            try
            {
                // last chains each new sheet to the one before, across all groups, so placement
                // carries on along the canvas.
                clsSheet last = null;
                int sheets = 0, placed = 0;
                for (int g = 0; g < groups.Count; g++)
                {
                    // Panels that fit at no angle are logged and left where they are. A group with
                    // none that fit is skipped and takes no sheet number.
                    var fitting = groups[g].Where(p => FitsSheet(p, profile)).ToList();
                    foreach (var p in groups[g].Except(fitting))
                    {
                        UpdateLog($"Panel {p.PanelName} ({p.ParentSize}) of {Math.Round(p.PanelWidth, 2)} X {Math.Round(p.PanelHeight, 2)} is larger than the sheet and stays in place.");
                    }
                    if (fitting.Count == 0) continue;
                    UpdateLog($"Nesting Group {g + 1} ({fitting[0].NestingType}, {fitting.Count} Panels)");
                    // Each group's sheets follow the previous group's on the canvas.
                    foreach (var sheet in Nest(fitting, profile, g + 1).Where(s => s.PanelsList != null && s.PanelsList.Count > 0))
                    {
                        // Sheet numbers and names run on across groups. Example: group 1 fills
                        // Sheet1 to Sheet3, and group 2 starts at Sheet4. Empty sheets from the
                        // nester were filtered out and get no number.
                        last = new clsSheet(++sheets, last, profile.SheetWidth, profile.SheetHeight, null, profile.ObjectMargin, CanvasWidth, CanvasHeight, "Sheet" + sheets);
                        foreach (var p in sheet.PanelsList)
                        {
                            MovePanel(p, last);
                            placed++;
                        }
                        if (profile.ShowSheetBorders)
                        {
                            // The rectangle is placed by flipping the sheet's top Y against
                            // CanvasHeight. It is named SheetN, and the export step skips shapes
                            // with that prefix.
                            var border = app.ActiveLayer.CreateRectangle2(last.SheetPositionX, CanvasHeight - last.SheetPositionY - last.SheetHeight, last.SheetWidth, last.SheetHeight);
                            border.Name = last.SheetName;
                            // Sent behind everything else on its layer, so the panels stay above
                            // the border.
                            border.OrderToBack();
                        }
                    }
                }
                UpdateLog($"Media Nesting Completed: {placed} Panels on {sheets} Sheets");
                SetStep(CurrentNestingStep.Step03_NestingApplied);
            }
            catch (Exception ex)
            {
                UpdateLog("Error Applying Nesting: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the nester that the group's nesting type names and waits for its sheets.
        /// </summary>
        private List<clsSheet> Nest(List<NestingPanel> panels, clsNestingProfile profile, int groupNumber)
        {
            // The completed handler sets result and signals done, whichever thread raises
            // NestingCompleted.
            List<clsSheet> result = null;
            using (var done = new ManualResetEvent(false))
            {
                EventHandler<NestingCompletedArgs> completed = (s, e) => { result = e.CreatedSheets; done.Set(); };
                // The whole group is nested by the first panel's mode; StartMediaNesting gave
                // every panel of a viewer the same mode.
                var mode = panels[0].NestingType;
                if (mode == NestingMode.Vertical || mode == NestingMode.Horizontal)
                {
                    // The cushion analysis uses integer outlines scaled by the settings'
                    // ScaleFactor, and the nester is given the same factor.
                    int scale = SettingsManager.Current.ScaleFactor;
                    var cushions = CushionAnalyzerSimplified.AnalyzeCushions(panels, panels[0].AllowedRotations, scale);
                    foreach (var p in panels)
                    {
                        // Cushions are keyed by panel name and size joined with a bar, and only
                        // the first inner entry is read. A panel with no entry, or no LeftRight
                        // values, gets 0 for every cushion.
                        cushions.TryGetValue(p.PanelName + "|" + p.ParentSize, out var byPanel);
                        Dictionary<(int, int), long> c = null;
                        byPanel?.Values.FirstOrDefault()?.TryGetValue(CushionDirection.LeftRight, out c);
                        // Each key is a pair of angles. Example: (0, 180) gives Cushion_0_180, and
                        // a missing pair gives 0.
                        long Get(int a, int b) => c != null && c.TryGetValue((a, b), out long v) ? v : 0;
                        p.Cushion_0_0 = Get(0, 0); p.Cushion_0_180 = Get(0, 180); p.Cushion_180_180 = Get(180, 180); p.Cushion_180_0 = Get(180, 0);
                        p.Cushion_90_90 = Get(90, 90); p.Cushion_90_270 = Get(90, 270); p.Cushion_270_270 = Get(270, 270); p.Cushion_270_90 = Get(270, 90);
                    }
                    var nester = new clsRectNester_Cushion { NestingPanelGroups = panels, SelectedProfile = profile, CanvasWidth = CanvasWidth, CanvasHeight = CanvasHeight, GroupNumber = groupNumber, ScaleFactor = scale, CurrentCushionType = mode == NestingMode.Vertical ? clsRectNester_Cushion.CushionType.Vertical : clsRectNester_Cushion.CushionType.Horizontal };
                    nester.NestingCompleted += completed;
                    nester.StartNesting();
                }
                else
                {
                    var nester = new clsRectNester { NestingPanelGroups = panels, SelectedProfile = profile, CanvasWidth = CanvasWidth, CanvasHeight = CanvasHeight, GroupNumber = groupNumber };
                    nester.NestingCompleted += completed;
                    nester.StartNesting();
                }
                // This call returns only after the nester raises NestingCompleted.
                done.WaitOne();
            }
            // A null sheet list from the nester becomes empty, so the group places nothing.
            return result ?? new List<clsSheet>();
        }

        /// <summary>
        /// Turns the panel's shape to its proposed angle and puts its box's top-left at its place
        /// on the sheet. The nesters turn with Y down, so CorelDRAW turns the other way.
        /// </summary>
        private void MovePanel(NestingPanel p, clsSheet sheet)
        {
            Shape s = p.SourcePanel;
            // ProposedAngle counts 15-degree steps, so 6 gives 90. SizeWidth and SizeHeight are
            // read after the turn, so the box placed is the turned one.
            int angle = (int)p.ProposedAngle * 15;
            if (angle != 0) s.Rotate(-angle);
            // The sheet's origin plus the panel's place within it, in top-down coordinates.
            double x = sheet.SheetPositionX + p.Proposed_PositionX_Sheet, y = sheet.SheetPositionY + p.Proposed_PositionY_Sheet;
            s.SetPosition(clsSheet.Normal2CorelPosX(x, s.SizeWidth), clsSheet.Normal2CorelPosY(y, CanvasHeight, s.SizeHeight));
        }
        #endregion

        /// <summary>
        /// Saves the opened copy at TempFilePath; returns when the file is written.
        /// </summary>
        public void SaveOutputFile()
        {
            try
            {
                // Saves the copy at TempFilePath; InputCDRFile is not written.
                doc.Save();
                UpdateLog("Output File Sucessfully Generated");
                SetStep(CurrentNestingStep.Step04_FileSaved);
            }
            catch (Exception ex)
            {
                UpdateLog("Error Saving File: " + ex.Message);
            }
        }
    }
}
