/*
 * Drives a garment grading job in CorelDRAW through its COM interop, working on WinForms controls
 * that the caller assigns. Loading copies the input drawing to a new working file and opens it.
 * Each top-level group on the page is read as a shirt: its text child is the size label and its
 * other children are panels. The leftmost shirt becomes the input shirt and the others become
 * outputs. If there are no outputs, CreateSizes can build enlarged duplicates of the input panels,
 * grouped by size name. Grading, matched by panel name, then copies each input panel's fill and
 * PowerClip contents onto its outputs, writes a size stamp, regroups every shirt and saves.
 * Loading, size creation and grading run on worker threads and reach the controls through Invoke.
 */
using Corel.Interop.VGCore;
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.General;
using AlsaTec.Classes.Settings;
using AlsaTec.Forms.General;
using AlsaTec.Forms.Grading;
using AlsaTec.User_Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Color = Corel.Interop.VGCore.Color;

namespace AlsaTec.Classes.Grading
{
    /// <summary>
    /// Holds everything the grading stages share: the Corel application handle, the parsed input
    /// and output shirts, and the controls it writes progress to. One instance carries one session,
    /// from LoadGradingData through CreateSizes or StartManualGradingOnData to the save at the end
    /// of ApplyGradingOnShirt.
    /// </summary>
    public class GradingManager
    {
        /// <summary>
        /// Set only by ConnectToCorelApp, which LoadGradingData calls. The sizing, preview and
        /// grading methods use it directly, so a load must have run on this instance before any of
        /// them.
        /// </summary>
        private Corel.Interop.VGCore.Application app;

        /// <summary>
        /// LoadAllData gives every panel body shape this name. The real panel identity is kept in
        /// GradingPanel.PanelName, so several shapes in the document share it.
        /// </summary>
        public const string Background_Name = "Panel_Background";
        /// <summary>
        /// Name given to the group that LoadAllData builds from a panel's PowerClip contents before
        /// putting that group back into the panel. ApplyGradingOnShirt expects the first extracted
        /// shape to be this group.
        /// </summary>
        public const string Pattern_Name = "Panel_Pattern";
        /// <summary>
        /// Name given to the PowerClip text whose story equals
        /// SettingsManager.Current.FixedFieldName. ApplyGradingOnShirt looks for this name to
        /// overwrite the text with the size stamp instead of adding a new one.
        /// </summary>
        public const string StampPowerClipName = "Stamp_PC";
        internal Button btnStopWork;
        #region --Properties

        /// <summary>
        /// Source drawing. It is only copied, never opened or changed. An empty string makes
        /// LoadGradingData and StartManualGradingOnData return without doing anything.
        /// </summary>
        public string InputCDRFile { get; set; }
        /// <summary>
        /// Working file, chosen once in the constructor. DoLoadGradingData overwrites it with a
        /// copy of the input and opens it, and ApplyGradingOnShirt saves the result into it.
        /// </summary>
        public string OutputCDRFile { get; set; }
        /// <summary>
        /// Shown while a worker thread runs. The finally blocks hide it again through Invoke.
        /// </summary>
        public ProgressBar pbrProgress { get; set; }
        /// <summary>
        /// Target of UpdateLog. It must be assigned before any load, because every stage logs
        /// through it.
        /// </summary>
        public RichTextBox rtbLog { get; set; }
        /// <summary>
        /// Disabled on the UI thread before a worker starts and re-enabled in the worker's finally
        /// block, so the user cannot start a second run while one is in progress.
        /// </summary>
        public Panel grading_pnlMain { get; set; }
        /// <summary>
        /// Holds one GradingPanelItem per input panel. LoadGradingPanels fills it, and
        /// Gp_ApplyColorToAll casts every child to that type.
        /// </summary>
        public FlowLayoutPanel grading_flpPanels { get; set; }
        /// <summary>
        /// Leftmost shirt found by LoadAllData. Its panels, sorted top to bottom, are the reference
        /// that output panels are matched against by PanelName.
        /// </summary>
        public GradableShirt InputShirtData { get; set; } 
        /// <summary>
        /// Either the other shirts found in the loaded file or the shirts built by DoCreateSizes.
        /// It is replaced, not merged, each time one of those runs, and it is null before the first
        /// load.
        /// </summary>
        public List<GradableShirt> OutputShirtsData { get; set; }
        /// <summary>
        /// Button whose Text shows the name of a CurrentGradingStep value. It is written from
        /// worker threads through Invoke.
        /// </summary>
        public Button lblCurrentStep { get; internal set; }
        /// <summary>
        /// Progress marker. Load sets Step02_Loaded or Step01_NotLoaded, grading sets Step03 and
        /// then Step04, and failures fall back to Step01_NotLoaded.
        /// </summary>
        public CurrentGradingStep CurrentStep { get; set; }
        /// <summary>
        /// Applied to the active page of the working copy before it is read, in the document's
        /// units, together with CanvasHeight.
        /// </summary>
        public double CanvasWidth { get; set; }
        public double CanvasHeight { get; set; }
        public Button grading_btnApplyGrading { get; internal set; }
        /// <summary>
        /// Set after a successful load: Ready when the file already holds output shirts, NotReady
        /// when only the input shirt was found. NotReady is the case that raises
        /// AutoLoadingFormRequired.
        /// </summary>
        public GradingDataCondition TypeOfGrading { get; set; }
        /// <summary>
        /// When non-empty, it is appended after a hyphen to every size stamp text built in this
        /// class.
        /// </summary>
        public string OrderID { get; internal set; }
        /// <summary>
        /// When true, every stamp puts the panel's original object name between the size and the
        /// order ID, for example "XL-Sleeve" or "XL-Sleeve-A12".
        /// </summary>
        public bool IsCopyObjectNameSelected { get; internal set; } = false;
        #endregion
        /// <summary>
        /// This event is raised when there is a requirement for grading form to be auto-loaded.
        /// </summary>
        public event EventHandler AutoLoadingFormRequired;

        #region -- Constructor
        /// <summary>
        /// The output path is fixed at construction, so the folder exists and the file name is
        /// chosen before the first load. Later loads on the same instance overwrite that same file.
        /// </summary>
        public GradingManager()
        {
            OutputCDRFile = GetOutputFileName();
        }
        /// <summary>
        /// Builds the working file path under the user's Personal (Documents) folder in
        /// EltaZo\Grading, and creates the folder if it is missing. The name comes from the current
        /// time; if a file with that name already exists, it is deleted and the same path is
        /// returned.
        /// </summary>
        private string GetOutputFileName()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\EltaZo\\Grading";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // "ddhhmmss" is day of month, 12-hour clock hour, minutes and seconds. For example,
            // the 14th at 3:05:09 pm gives grading_file_14030509.cdr.
            string fileName = "grading_file_" + DateTime.Now.ToString("ddhhmmss") + ".cdr";

            string path = folderPath + "\\" + fileName;

            // Check if the file exists and delete it
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            return path;

        }
        /// <summary>
        /// Callable from any thread. Off the UI thread it calls itself again through Invoke with
        /// the raw message, so the timestamp is taken again on the UI thread and the first text is
        /// discarded. Each entry begins with a newline and an "hh:mm:ss: " stamp.
        /// </summary>
        public void UpdateLog(string msg)
        {
            string txt = DateTime.Now.ToString("\nhh:mm:ss: ") + msg;
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new Action(() => UpdateLog(msg)));
                return;
            }
            
            rtbLog.AppendText(txt);
            // The caret is moved to the end and scrolled into view so the newest entry is always
            // visible, even if the user clicked elsewhere in the box.
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.SelectionLength = 0;
            rtbLog.ScrollToCaret();

        }
        /// <summary>
        /// Stores the application object from CorelSessionManager. This runs on the UI thread in
        /// LoadGradingData before the worker thread that first uses it starts.
        /// </summary>
        public void ConnectToCorelApp()
        {
            app = CorelSessionManager.GetApplication(true);
        }
        /// <summary>
        /// Selects every shape on the active page, centres the selection on the page vertically and
        /// then horizontally, and fits the view to it. The shapes stay selected afterwards, so code
        /// that builds its own selection clears it first.
        /// </summary>
        void CenterAndZoom()
        {
            app.ActiveDocument.ClearSelection();
            foreach (Corel.Interop.VGCore.Shape ItemShape in app.ActiveDocument.ActivePage.Shapes)
            {
                ItemShape.AddToSelection();
            }
            app.ActiveDocument.SelectionRange.AlignRangeToPageCenter(cdrAlignType.cdrAlignVCenter);
            app.ActiveDocument.SelectionRange.AlignRangeToPageCenter(cdrAlignType.cdrAlignHCenter);
            app.ActiveDocument.ActiveWindow.ActiveView.ToFitSelection();
        }
        #endregion
        #region -- Data Loading
        /// <summary>
        /// Runs on the UI thread. It clears the log, disables the main panel, empties the panel
        /// list, connects to Corel and starts DoLoadGradingData on a new thread, then returns at
        /// once. The catch covers only this setup; failures inside the worker are handled there.
        /// </summary>
        public void LoadGradingData()
        {
            try
            {
                if (InputCDRFile != "")
                {
                    pbrProgress.Visible = true;
                    rtbLog.Text = "";
                    rtbLog.Focus();
                    UpdateLog("Launching CorelDraw Application...");
                    ConnectToCorelApp();
                    grading_pnlMain.Enabled = false;
                    grading_flpPanels.Controls.Clear();
                    UpdateLog("Accessing CorelDraw Application.....");
                    // The worker is a plain foreground Thread at highest priority. Its completion
                    // is reported only through the log, the step label and the controls re-enabled
                    // in its finally block.
                    Thread thread = new Thread(DoLoadGradingData)
                    {
                        Priority = ThreadPriority.Highest
                    };
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading File: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Worker for LoadGradingData. It closes open documents, copies the input over the working
        /// file, opens it, sizes the page and reads it with LoadAllData inside one command group
        /// with Optimization on. After a successful read, an empty output list raises
        /// AutoLoadingFormRequired; otherwise the panel list is built right away. Both branches end
        /// the group, turn Optimization off and set Step02_Loaded. Any exception is logged and
        /// resets the step to Step01_NotLoaded.
        /// </summary>
        private void DoLoadGradingData()
        {
            try
            {
                DateTime dt1 = DateTime.Now;

                Shapes allShapes;
                
                //Close Old Corel 
                if (app.ActiveDocument != null)
                {
                    // Every open document is closed before the copy, so the working copy becomes
                    // the only document and ActiveDocument, ActivePage and ActiveLayer below refer
                    // to it.
                    foreach (Corel.Interop.VGCore.Document document in app.Documents)
                    {
                        document.Close();
                        UpdateLog("Closing Document....");
                    }
                }

                // Overwrite is true, so a file left over from an earlier run on this instance is
                // replaced. All later edits and the final Save affect only this copy.
                System.IO.File.Copy(InputCDRFile, OutputCDRFile, true);
                app.OpenDocument(OutputCDRFile, 1);

                app.ActiveLayer.Activate();
                app.Visible = true;
                app.ActivePage.SizeWidth = CanvasWidth;
                app.ActivePage.SizeHeight = CanvasHeight;
                allShapes = app.ActivePage.Shapes;
                UpdateLog("Reading CDR File Please wait");
                // Optimization holds back screen updates during the bulk edits. Each branch after
                // LoadAllData switches it back off and closes the command group begun here.
                app.Optimization = true;
                app.ActiveDocument.BeginCommandGroup("Loading Panels");
                CenterAndZoom();
                UpdateLog("Loading Input File.");
                // False means a top-level shape was not a group, or an exception was caught and
                // shown inside LoadAllData. Either way the command group is closed without
                // touching the UI state.
                if (LoadAllData(allShapes))
                {
                    // A file with a single shirt yields no outputs, so sizes must be created
                    // before grading. A file with several shirts is graded against the shirts it
                    // already has.
                    if (OutputShirtsData.Count == 0)
                    {
                        TypeOfGrading = GradingDataCondition.NotReady;
                    }
                    else
                    {
                        TypeOfGrading = GradingDataCondition.Ready;
                    }
                    if (TypeOfGrading == GradingDataCondition.NotReady)
                    {
                        UpdateLog("CDR File Loaded for Grading");
                        TimeSpan ts = DateTime.Now.Subtract(dt1);
                        UpdateLog("Total Time Taken: " + ts.Minutes + " Min: " + ts.Seconds + " Sec");
                        app.ActiveDocument.EndCommandGroup();
                        app.Optimization = false;
                        app.Refresh();
                        if (lblCurrentStep.InvokeRequired)
                        {
                            lblCurrentStep.Invoke(new MethodInvoker(() =>
                            {
                                lblCurrentStep.Text = (CurrentGradingStep.Step02_Loaded.ToString());
                            }));
                        }
                        else
                        {
                            lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                        }
                        CurrentStep = CurrentGradingStep.Step02_Loaded;

                        // The event is raised on this worker thread, so a subscriber that opens a
                        // form or touches controls must marshal to the UI thread itself.
                        if (AutoLoadingFormRequired != null)
                        {
                            AutoLoadingFormRequired(this, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        // LoadGradingPanels marshals each change to grading_flpPanels itself, so
                        // it can be called from this worker.
                        LoadGradingPanels();
                        UpdateLog("CDR File Loaded for Grading");
                        TimeSpan ts = DateTime.Now.Subtract(dt1);
                        UpdateLog("Total Time Taken: " + ts.Minutes + " Min: " + ts.Seconds + " Sec");
                        app.ActiveDocument.EndCommandGroup();
                        app.Optimization = false;
                        app.Refresh();
                        if (lblCurrentStep.InvokeRequired)
                        {
                            lblCurrentStep.Invoke(new MethodInvoker(() =>
                            {
                                lblCurrentStep.Text = (CurrentGradingStep.Step02_Loaded.ToString());
                            }));
                        }
                        else
                        {
                            lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                        }
                        CurrentStep = CurrentGradingStep.Step02_Loaded;
                    }
                }
                else
                {
                    app.ActiveDocument.EndCommandGroup();
                    app.Optimization = false;
                }
            }
            catch (Exception ex)
            {
                UpdateLog("Error Loading Data: " + ex.Message);
                UpdateLog("Please make sure your input file is valid.\nGoto samplefiles.example for sample input files");
                if (lblCurrentStep.InvokeRequired)
                {
                    lblCurrentStep.Invoke(new MethodInvoker(() =>
                    {
                        lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                    }));
                }
                else
                {
                    lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                }

                CurrentStep = CurrentGradingStep.Step01_NotLoaded;
            }
            finally
            {
                // These run from the worker, where InvokeRequired is true, so the progress bar is
                // hidden and the main panel re-enabled through Invoke whether loading succeeded or
                // failed.
                if (pbrProgress.InvokeRequired)
                {
                    pbrProgress.Invoke(new MethodInvoker(() =>
                    {
                        pbrProgress.Visible = false;
                    }));
                }
                if (grading_pnlMain.InvokeRequired)
                {
                    grading_pnlMain.Invoke(new MethodInvoker(() =>
                    {
                        grading_pnlMain.Enabled = true;
                    }));
                }
            }
        }
        /// <summary>
        /// Rebuilds the panel list from InputShirtData.ShirtPanels in its current order, one
        /// GradingPanelItem per panel, numbered from 1, carrying the shirt size and wired to the
        /// preview and apply-colour handlers. It can run on the UI thread or a worker, because
        /// every change to grading_flpPanels.Controls goes through Invoke when needed.
        /// </summary>
        public void LoadGradingPanels()
        {
            if (grading_flpPanels.InvokeRequired)
            {
                grading_flpPanels.Invoke(new MethodInvoker(() =>
                {
                    grading_flpPanels.Controls.Clear();
                }));
            }
            else
            {
                grading_flpPanels.Controls.Clear();
            }
            for (int i = 0; i < InputShirtData.ShirtPanels.Count; i++)
            {
                // Each item wraps the GradingPanel object itself, not a copy, so colour choices
                // made in the item are seen later by ApplyGradingOnShirt through the same input
                // panel.
                GradingPanelItem gp = new GradingPanelItem(InputShirtData.ShirtPanels[i]);
                gp.ShirtSize = InputShirtData.ShirtSize;
                gp.ImagePreviewClicked += Gp_ImagePreviewClicked;
                gp.ApplyColorToAll += Gp_ApplyColorToAll;
                // The displayed number is the list position plus one, so the topmost panel after
                // LoadAllData's sort is shown as 1.
                gp.LoadGradingPanels(i + 1);

                if (grading_flpPanels.InvokeRequired)
                {
                    grading_flpPanels.Invoke(new MethodInvoker(() =>
                    {
                        grading_flpPanels.Controls.Add(gp);
                    }));
                }
                else
                {
                    grading_flpPanels.Controls.Add(gp);
                }

            }
        }

        /// <summary>
        /// Copies the colour picked on one item to every item's swatch and to each wrapped panel's
        /// SelectedStampColor. AddSizeStamp reads that colour for input and output stamps alike.
        /// </summary>
        private void Gp_ApplyColorToAll(object sender, ApplyColorEventArgs e)
        {
            foreach (GradingPanelItem gpanel in grading_flpPanels.Controls)
            {
                gpanel.pnlStampColor.BackColor = e.SelectedColor;
                gpanel.SourcePanel.SelectedStampColor = e.SelectedColor;
            }
        }

        /// <summary>
        /// Selects the Corel shape of the clicked panel, exports only that selection, and shows it
        /// modally. The panel is found by its position in InputShirtData, so it must be one of the
        /// input panels that LoadGradingPanels listed.
        /// </summary>
        private void Gp_ImagePreviewClicked(object sender, EventArgs e)
        {
            // Show preview  
            GradingPanelItem gp = (GradingPanelItem)sender;
            // The panel preview is exported at 100 dpi to a temporary JPEG. The image is read
            // through a stream that stays open while the preview shows it; then the files are
            // deleted.
            int index = InputShirtData.ShirtPanels.IndexOf(gp.SourcePanel);
            app.ActiveDocument.ClearSelection();
            InputShirtData.ShirtPanels[index].SourcePanel.AddToSelection();
            
            StructExportOptions exportOpts = new StructExportOptions
            {
                ResolutionX = 100,
                ResolutionY = 100,
                ImageType = cdrImageType.cdrRGBColorImage
            };
            // GetTempFileName creates an empty file at tempPath, and the export writes to a
            // separate .jpg path. That is why both are deleted in the finally block.
            string tempPath = Path.GetTempFileName();
            string imagePath = Path.ChangeExtension(tempPath, ".jpg");
            try
            {
                app.ActiveDocument.Export(imagePath, cdrFilter.cdrJPEG, cdrExportRange.cdrSelection, exportOpts);
                using (var stream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
                using (frmPreview frm = new frmPreview(img))
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                File.Delete(tempPath);
                if (File.Exists(imagePath))
                {
                    File.Delete(imagePath);
                }
            }
        }
        /// <summary>
        /// Turns the active page into GradableShirt objects. Every top-level shape must be a group
        /// (one shirt); any other shape stops with a log entry and false. Inside a shirt, a text
        /// child becomes the size label, a group child becomes a panel with a title text and a
        /// body, and any other shape becomes a panel on its own. Shirts and panel groups are
        /// ungrouped as they are read, and each panel's PowerClip contents are renamed, grouped as
        /// Pattern_Name and put back. The document is therefore changed even when the method later
        /// returns false.
        /// </summary>
        private bool LoadAllData(Shapes shirts)
        {
            try
            {
                UpdateLog("Processing Panels from Input CDR File");
                #region Initializing Input Shirts in List
                List<GradableShirt> allShirts = new List<GradableShirt>();
                foreach (Corel.Interop.VGCore.Shape shapeResult in shirts.All().Shapes)
                {
                    if (shapeResult.Type == cdrShapeType.cdrGroupShape)
                    {
                        //Each group is actully a whole shirt
                        var shirt = new GradableShirt();
                        shirt.PositionX = shapeResult.PositionX;
                        shirt.PositionY = shapeResult.PositionY;
                        // The children are copied into a list before Ungroup, so the loop below
                        // still has them once the group shape is gone.
                        List<Corel.Interop.VGCore.Shape> itmColl = new List<Corel.Interop.VGCore.Shape>();
                        foreach (Corel.Interop.VGCore.Shape shp in shapeResult.Shapes)
                        {
                            itmColl.Add(shp);
                        }
                        shapeResult.Ungroup();
                        foreach (Corel.Interop.VGCore.Shape itemShape in itmColl)
                        {
                            if (itemShape.Type == cdrShapeType.cdrTextShape)
                            {
                                // The whole story text of the label is the shirt size. With
                                // whitespace removed, " X L " becomes "XL", and that is the text
                                // later written into stamps and matched against size names.
                                shirt.ShirtSize = itemShape.Text.get_Contents(cdrTextFrames.cdrTextStoryFrame);
                                shirt.LabelSourcePanel = itemShape;

                                //Remove all white characters
                                shirt.ShirtSize = new string(shirt.ShirtSize.Where(c => !char.IsWhiteSpace(c)).ToArray());

                                UpdateLog("Accessing Shirt with: '" + shirt.ShirtSize+"' label.");
                            }
                            else if (itemShape.Type == cdrShapeType.cdrGroupShape)
                            {
                                app.ActiveDocument.ClearSelection();
                                GradingPanel panel = new GradingPanel();

                                foreach (Corel.Interop.VGCore.Shape imgShape in itemShape.Shapes)
                                { 
                                    if (imgShape.Type == cdrShapeType.cdrTextShape)
                                    {
                                        #region Panel Title Shape
                                        // In a grouped panel, the text child is the title. Its
                                        // whitespace-free text becomes PanelName, which
                                        // ApplyGradingOnShirt uses to pair output panels with
                                        // input panels, and its size becomes the panel size.
                                        panel.PanelName = imgShape.Text.get_Contents(cdrTextFrames.cdrTextStoryFrame);
                                        // Check if the PanelName is empty or contains only whitespace characters
                                        if (string.IsNullOrWhiteSpace(panel.PanelName))
                                        {
                                            // Update the PanelName to a newer value
                                            panel.PanelName = "LBL_ Label Name";
                                        }
                                        //Remove all white characters
                                        panel.PanelName = new string(panel.PanelName.Where(c => !char.IsWhiteSpace(c)).ToArray());

                                        panel.LabelSourcePanel = imgShape;
                                        // The title shape is renamed to the panel name plus
                                        // "_Label"; for example "Front1" gives "Front1_Label". It
                                        // is kept so grading can delete it later.
                                        panel.LabelSourcePanel.Name = panel.PanelName + "_Label";
                                        panel.PanelWidth = imgShape.SizeWidth;
                                        panel.PanelHeight = imgShape.SizeHeight;

                                        #endregion
                                    }
                                    else
                                    {
                                        #region ImageShape
                                        // Any non-text child of a panel group is treated as the
                                        // panel body. If a group has several, the last one read
                                        // wins for SourcePanel and the background sizes.
                                        imgShape.Name = Background_Name;
                                        shirt.Background_Name = imgShape.Name;
                                        panel.Background_Width = imgShape.SizeWidth;
                                        panel.Background_Height = imgShape.SizeHeight;
                                        panel.SourcePanel = imgShape;
                                        // The contents are numbered PData_1, PData_2 and so on
                                        // while still inside the PowerClip, then extracted. The
                                        // loop over the extracted range numbers them again with
                                        // its own counter, and that second name is the one
                                        // recorded in PowerClipData.
                                        if (imgShape.PowerClip != null)
                                        {
                                            int idx = 1;
                                            foreach (Corel.Interop.VGCore.Shape shpData in imgShape.PowerClip.Shapes)
                                            {
                                                shpData.Name = "PData_" + (idx++);
                                            }
                                            Corel.Interop.VGCore.ShapeRange pwrShapes = imgShape.PowerClip.ExtractShapes();
                                            // If the PowerClip held nothing,
                                            // Background_SourcePanel and Pattern_SourcePanel stay
                                            // null, and grading treats the panel as a plain fill
                                            // with an added stamp.
                                            if (pwrShapes.Count > 0)
                                            {
                                                int idx1 = 1;

                                                panel.Background_SourcePanel = imgShape;
                                                foreach (Corel.Interop.VGCore.Shape shpData in pwrShapes)
                                                {
                                                    PowerClipData itmPwrShp = new PowerClipData();
                                                    itmPwrShp.SourceShape = shpData;
                                                    itmPwrShp.SourceShapeName = "PData_" + (idx1++);
                                                    itmPwrShp.IsScalable = true;
                                                    itmPwrShp.Width = shpData.SizeWidth;
                                                    itmPwrShp.Height = shpData.SizeHeight;
                                                    shpData.Name = itmPwrShp.SourceShapeName;
                                                    // The content shape whose story text equals the
                                                    // configured fixed field is the stamp placeholder.
                                                    // It is renamed Stamp_PC and marked non-scalable, so
                                                    // grading rewrites its text and keeps its size
                                                    // instead of stretching it.
                                                    if (itmPwrShp.SourceShape.Type == cdrShapeType.cdrTextShape && itmPwrShp.SourceShape.Text.get_Contents(cdrTextFrames.cdrTextStoryFrame) == SettingsManager.Current.FixedFieldName)
                                                    {
                                                        itmPwrShp.IsStampSourceShape = true;
                                                        itmPwrShp.IsScalable = false;
                                                        itmPwrShp.SourceShapeName = StampPowerClipName;
                                                        shpData.Name = itmPwrShp.SourceShapeName;
                                                    }
                                                    panel.PowerclipShapes.Add(itmPwrShp);
                                                }
                                                // Grouping the extracted shapes lets them move and
                                                // resize as one unit named Pattern_Name. The group's
                                                // size is recorded as the pattern size before it
                                                // goes back into the body.
                                                panel.Pattern_SourcePanel = pwrShapes.Group();
                                                panel.Pattern_SourcePanel.Name = Pattern_Name;
                                                panel.Pattern_Width = panel.Pattern_SourcePanel.SizeWidth;
                                                panel.Pattern_Height = panel.Pattern_SourcePanel.SizeHeight;
                                                // In the grouped-panel case, the panel position is
                                                // recorded only here, after a pattern was found. The
                                                // vertical sort in the second half of the method
                                                // uses PositionY.
                                                panel.PositionX = imgShape.PositionX;
                                                panel.PositionY = imgShape.PositionY;
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                // Ungrouping the panel leaves the title and body as loose shapes
                                // in the document. Ungrouping happens only after all children were
                                // read through itemShape.Shapes.
                                itemShape.Ungroup();
                                if (panel.Pattern_SourcePanel != null)
                                {
                                    // The pattern group goes back into the body, so the drawing
                                    // looks as before but its PowerClip now holds one named group.
                                    // Both grading and the input restore in ApplyGradingOnShirt
                                    // depend on that single group.
                                    panel.Pattern_SourcePanel.AddToPowerClip(panel.Background_SourcePanel);
                                }
                                shirt.ShirtPanels.Add(panel);
                            }
                            else
                            {
                                // A bare shape is a panel without a title, so its PanelName stays
                                // null here and is later set to Pnl_n. Its original name is kept
                                // as ObjectNameForStamp before it is renamed.
                                app.ActiveDocument.ClearSelection();
                                GradingPanel panel = new GradingPanel();
                                panel.ObjectNameForStamp = itemShape.Name;
                                // Thid to Check in Excel for object name and values
                                itemShape.Name = Background_Name;
                                panel.Background_Width = itemShape.SizeWidth;
                                panel.Background_Height = itemShape.SizeHeight;
                                panel.PanelWidth = itemShape.SizeWidth;
                                panel.PanelHeight = itemShape.SizeHeight;
                                panel.SourcePanel = itemShape;
                                panel.PositionX = itemShape.PositionX;
                                panel.PositionY = itemShape.PositionY;
                                if (itemShape.PowerClip != null)
                                {
                                    int idx = 1;
                                    // Here the contents are captured in a list before extraction,
                                    // and the list is used in place of the range that
                                    // ExtractShapes returns.
                                    List<Corel.Interop.VGCore.Shape> shpColl = new List<Corel.Interop.VGCore.Shape>();
                                    foreach (Corel.Interop.VGCore.Shape shpData in itemShape.PowerClip.Shapes)
                                    {
                                        shpData.Name = "PData_" + (idx++);
                                        shpColl.Add(shpData);
                                    }
                                    itemShape.PowerClip.ExtractShapes();
                                    if (shpColl.Count > 0)
                                    {
                                        int idx1 = 1;
                                        panel.Background_SourcePanel = itemShape;
                                        foreach (Corel.Interop.VGCore.Shape shpData in shpColl)
                                        {
                                            PowerClipData itmPwrShp = new PowerClipData();
                                            itmPwrShp.SourceShape = shpData;
                                            itmPwrShp.SourceShapeName = "PData_" + (idx1++);
                                            itmPwrShp.IsScalable = true;
                                            itmPwrShp.Width = shpData.SizeWidth;
                                            itmPwrShp.Height = shpData.SizeHeight;
                                            shpData.Name = itmPwrShp.SourceShapeName;
                                            if (itmPwrShp.SourceShape.Type == cdrShapeType.cdrTextShape && itmPwrShp.SourceShape.Text.get_Contents(cdrTextFrames.cdrTextStoryFrame) == SettingsManager.Current.FixedFieldName)
                                            {
                                                itmPwrShp.IsStampSourceShape = true;
                                                itmPwrShp.IsScalable = false;
                                                itmPwrShp.SourceShapeName = StampPowerClipName;
                                                shpData.Name = itmPwrShp.SourceShapeName;
                                            }
                                            panel.PowerclipShapes.Add(itmPwrShp);
                                        }
                                        // The extracted shapes are collected into a new ShapeRange
                                        // so they can be grouped into one Pattern_Name shape, as
                                        // in the grouped-panel case.
                                        Corel.Interop.VGCore.ShapeRange shapeRange = app.CreateShapeRange();
                                        foreach (Corel.Interop.VGCore.Shape shape in shpColl)
                                        {
                                            shapeRange.Add(shape);
                                        }
                                        panel.Pattern_SourcePanel = shapeRange.Group();
                                        panel.Pattern_SourcePanel.Name = Pattern_Name;
                                        panel.Pattern_Width = panel.Pattern_SourcePanel.SizeWidth;
                                        panel.Pattern_Height = panel.Pattern_SourcePanel.SizeHeight;
                                    }
                                }
                                if (panel.Pattern_SourcePanel != null)
                                { 
                                    panel.Pattern_SourcePanel.AddToPowerClip(panel.Background_SourcePanel);
                                }
                                shirt.ShirtPanels.Add(panel);
                            }
                        }
                        //Sorting Panels by Tag Names
                        if(shirt.ShirtPanels[0].PanelName != null)
                        {
                            // Orders panels by the digits in their names: "Back2" gives 2,
                            // "Front10" gives 10, and a name with no digits sorts last as
                            // int.MaxValue. Only the first panel's name is checked for null, and a
                            // shirt with no panels throws here, which ends in the catch and a
                            // false return. The later top-to-bottom sort keeps this order among
                            // panels with equal PositionY.
                            shirt.ShirtPanels = shirt.ShirtPanels.OrderBy(p => int.TryParse(new string(p.PanelName.Where(char.IsDigit).ToArray()), out int result) ? result : int.MaxValue).ToList();
                        }
                        allShirts.Add(shirt);
                    }
                    else
                    {
                        // One non-group top-level shape rejects the whole file. Shirts processed
                        // before it stay ungrouped in the open document.
                        UpdateLog("Invalid Input File. All Shirts should be properly grouped");
                        return false;
                    }
                }
                #endregion
                UpdateLog("Available Shirts: " + allShirts.Count);
                
                // Shirts are ordered left to right, and the leftmost one becomes the input shirt
                // in the loop below. Every other shirt becomes an output shirt. If the page holds
                // no group at all, the list is empty and reading allShirts[0] throws, which
                // the catch turns into a false return.
                allShirts = allShirts.OrderBy(i => i.PositionX).ToList();
                
                // Reset on every load, so outputs from an earlier file or from DoCreateSizes are
                // discarded.
                OutputShirtsData = new List<GradableShirt>();
                // The panel count of the leftmost shirt is the reference that every shirt is
                // compared with in the loop.
                int panelCounts = allShirts[0].ShirtPanels.Count;
                for (int i = 0; i < allShirts.Count; i++)
                {
                    // Panels are re-sorted by descending PositionY, so the panel with the highest
                    // position comes first. This replaces the name order set above, except for
                    // ties.
                    allShirts[i].ShirtPanels = allShirts[i].ShirtPanels.OrderByDescending(x => x.PositionY).ToList();
                    // Whether names are generated depends only on the first panel after sorting.
                    // For example, a shirt of three bare shapes gets Pnl_1, Pnl_2 and Pnl_3 from
                    // top to bottom.
                    if (allShirts[i].ShirtPanels[0].PanelName == null)
                    {
                        for (int j = 0; j < allShirts[i].ShirtPanels.Count; j++)
                        {
                            allShirts[i].ShirtPanels[j].PanelName = "Pnl_" + (j + 1);
                        }
                    }
                    // A count mismatch is only logged here and the load still succeeds.
                    // CheckForMatchingShirt later refuses to grade such a set.
                    if (allShirts[i].ShirtPanels.Count != panelCounts)
                    {
                        UpdateLog("The number of Panels in Shirts mismatch");
                    }
                    if (i == 0)
                    {
                        InputShirtData = allShirts[i];
                    }
                    else
                    {
                        OutputShirtsData.Add(allShirts[i]);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any interop or indexing failure during parsing is shown to the user and reported
                // to DoLoadGradingData as false.
                clsException.ShowExceptionMessage("Loading All Shapes", ex, true);
                return false;
            }
        }
        /// <summary>
        /// Opens frmApplyAutoGrading modally on the UI thread for the current input shirt, owned by
        /// the second entry in OpenForms. Only an OK result goes on to CreateSizes, which reads
        /// each input panel's AdditionalSizesList.
        /// </summary>
        public void LoadSizingForm()
        {
            frmApplyAutoGrading frmApplyAutoGrading = new frmApplyAutoGrading();
            frmApplyAutoGrading.InputShirt = InputShirtData;
            UpdateLog("You must create new sizes to Continue grading Process");
            var mainForm = System.Windows.Forms.Application.OpenForms[1];
            if (frmApplyAutoGrading.ShowDialog(mainForm) == DialogResult.OK)
            {
                CreateSizes();
            }
            else
            {
                UpdateLog("No New Size created. Grading process cancelled.");
            }
        }
        /// <summary>
        /// Starts DoCreateSizes on a new highest-priority thread and returns at once. Unlike the
        /// load and grading starters, it neither shows the progress bar nor disables the main
        /// panel.
        /// </summary>
        public void CreateSizes()
        {
            Thread thread = new Thread(DoCreateSizes)
            {
                Priority = ThreadPriority.Highest
            };
            thread.Start();
        }
        /// <summary>
        /// For every input panel and each of its additional sizes, duplicates the panel shape,
        /// enlarges it, empties it and files it under an output shirt named after the size. It then
        /// lays the shirts out side by side, gives each a copy of the input size label, and
        /// rebuilds the panel list. The resulting outputs are what StartManualGradingOnData grades.
        /// </summary>
        private void DoCreateSizes()
        {
            try
            {
                app.Optimization = true;
                CenterAndZoom();
                OutputShirtsData = new List<GradableShirt>();
                #region Creating all duplicates
                foreach (GradingPanel eachpanel in InputShirtData.ShirtPanels)
                {
                    double positionX = 0;
                    foreach (AdditionalSize item in eachpanel.AdditionalSizesList)
                    {
                        UpdateLog("Copying '" + eachpanel.PanelName + "' Data for Size: " + item.SizeName);
                        positionX += eachpanel.SourcePanel.SizeWidth + 20;
                        // Duplicate(0, 0) places the copy exactly over the input panel. The layout
                        // step below moves it away.
                        item.SourceShape = eachpanel.SourcePanel.Duplicate(0, 0);
                        // Width and Height are increments added to the current size, converted by
                        // dividing by 25.4 for mm and 2.54 for cm, which treats the document unit
                        // as inches. For example, 50 mm adds 50 / 25.4 ≈ 1.97 to the width.
                        if (item.DefaultScaleType == ScaleType.mm)
                        {
                            item.SourceShape.SizeWidth = item.SourceShape.SizeWidth + item.Width / 25.4;
                            item.SourceShape.SizeHeight = item.SourceShape.SizeHeight + item.Height / 25.4;
                        }
                        else if (item.DefaultScaleType == ScaleType.cm)
                        {
                            item.SourceShape.SizeWidth = item.SourceShape.SizeWidth + item.Width / 2.54;
                            item.SourceShape.SizeHeight = item.SourceShape.SizeHeight + item.Height / 2.54;
                        }
                        else
                        {
                            // Any other ScaleType adds the values unchanged, in document units.
                            item.SourceShape.SizeWidth = item.SourceShape.SizeWidth + item.Width;
                            item.SourceShape.SizeHeight = item.SourceShape.SizeHeight + item.Height;
                        }

                        // The copy is named after its panel and size, for example "Front1-XL".
                        item.SourceShape.Name = eachpanel.PanelName + "-" + item.SizeName;
                        item.PanelName = eachpanel.PanelName;

                        // The copy inherits the input's PowerClip contents and fill. Both are
                        // removed so the output starts empty, and ApplyGradingOnShirt later copies
                        // them in from the input panel.
                        if (item.SourceShape.PowerClip != null)
                        {
                            foreach (Corel.Interop.VGCore.Shape shape in item.SourceShape.PowerClip.ExtractShapes())
                            {
                                shape.Delete();
                            }
                        }
                        item.SourceShape.Fill.ApplyNoFill();
                        // Output shirts are keyed by SizeName: the first panel of a size creates
                        // the shirt and later panels with the same size name join it. A size
                        // listed for only some panels gives a shirt with fewer panels, which
                        // CheckForMatchingShirt reports as a mismatch.
                        var outputShirt = OutputShirtsData.FirstOrDefault(i => i.ShirtSize == item.SizeName);
                        if (outputShirt == null)
                        {
                            var shirt = new GradableShirt();
                            shirt.ShirtSize = item.SizeName;
                            GradingPanel panel = new GradingPanel();
                            panel.SourcePanel = item.SourceShape;
                            panel.PanelName = item.PanelName;
                            panel.PanelWidth = item.SourceShape.SizeWidth;
                            panel.PanelHeight = item.SourceShape.SizeHeight;

                            shirt.ShirtPanels.Add(panel);
                            OutputShirtsData.Add(shirt);
                        }
                        else
                        {
                            GradingPanel panel = new GradingPanel();
                            panel.SourcePanel = item.SourceShape;
                            panel.PanelName = item.PanelName;
                            panel.PanelWidth = item.SourceShape.SizeWidth;
                            panel.PanelHeight = item.SourceShape.SizeHeight;
                            outputShirt.ShirtPanels.Add(panel);
                        }
                    }
                }
                #region Creating Groups
                // startPos grows by each shirt's widest panel plus 15, and every panel of that
                // shirt moves right by the running total. For example, widest panels of 10 and 12
                // move the first shirt by 25 and the second by 25 + 12 + 15 = 52.
                double startPos = 0;
                foreach (GradableShirt gshirt in OutputShirtsData)
                {
                    gshirt.ShirtPanels = gshirt.ShirtPanels.OrderByDescending(i => i.SourcePanel.PositionY).ToList();
                    startPos += gshirt.ShirtPanels.Max(i => i.SourcePanel.SizeWidth) + 15;
                    for (int i = 0; i < gshirt.ShirtPanels.Count; i++)
                    {
                        if (i > 0)
                        {
                            var height = gshirt.ShirtPanels[i - 1].SourcePanel.SizeHeight;
                            var posY = gshirt.ShirtPanels[i - 1].SourcePanel.PositionY;
                            // Each panel after the first is placed 5 units below the one above it.
                            // For example, a previous PositionY of 30 with height 8 gives 30 − 8 −
                            // 5 = 17.
                            gshirt.ShirtPanels[i].SourcePanel.PositionY = posY - height - 5;
                        }

                        gshirt.ShirtPanels[i].SourcePanel.PositionX = gshirt.ShirtPanels[i].SourcePanel.PositionX + startPos;
                    }

                }
                #endregion
                UpdateLog("All Additional sizes have been created.");

                // Now Use First Shape Center and create a label there
                //We will use First To Last
                foreach (var itemShirt in OutputShirtsData)
                {
                    // The label is a copy of the input shirt's size label with its text set to the
                    // size name, centred on the first (top) panel. This needs the input shirt to
                    // have had a text label.
                    var centerPos = itemShirt.ShirtPanels.First().SourcePanel.CenterX;
                    itemShirt.LabelSourcePanel = InputShirtData.LabelSourcePanel.Duplicate(0, 0);
                    itemShirt.LabelSourcePanel.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, itemShirt.ShirtSize);
                    itemShirt.LabelSourcePanel.CenterX = centerPos;
                }
                #endregion
                // Optimization is turned off before the view is fitted and the panel list rebuilt.
                // The list is built from the input shirt, so its items show the input panels, not
                // the new sizes.
                app.Optimization = false;
                CenterAndZoom();
                LoadGradingPanels();
            }
            catch (Exception ex)
            {
                // A failure is only logged. OutputShirtsData may then hold a partial set, and the
                // shapes created so far stay in the document.
                UpdateLog("Error Applying Grading: " + ex.Message);
                app.Optimization = false;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread. It shows progress, disables the main panel and starts
        /// DoStartManualGrading on a new thread. An empty InputCDRFile does nothing.
        /// </summary>
        internal void StartManualGradingOnData()
        {
            try
            {
                if (InputCDRFile != "")
                {
                    pbrProgress.Visible = true;
                    grading_pnlMain.Enabled = false;
                    Thread thread = new Thread(DoStartManualGrading)
                    {
                        Priority = ThreadPriority.Highest
                    };
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading File: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Worker for grading. It checks the shirt set first, and only a full match reaches
        /// ApplyGradingOnShirt. A mismatch or missing outputs stop with the step back at
        /// Step02_Loaded. A missing input shirt falls through with nothing applied and the label
        /// showing the unchanged step. The early returns still run the finally block, so the
        /// controls are always restored.
        /// </summary>
        private void DoStartManualGrading()
        {
            try
            {
                DateTime dt1 = DateTime.Now;
                var matchResult = CheckForMatchingShirt();
                if (matchResult == ShirtMatchResult.PanelCountMismatch)
                {
                    UpdateLog("Size exists, but number of panels differs.");
                    UpdateLog("Stopping Grading Process......");
                    CurrentStep = CurrentGradingStep.Step02_Loaded;
                    return;
                }
                else if (matchResult == ShirtMatchResult.NoOutputShirts)
                {
                    UpdateLog("No Shirt found in Template File.");
                    UpdateLog("Stopping Grading Process......");
                    CurrentStep = CurrentGradingStep.Step02_Loaded;
                    return;
                }
                else if (matchResult == ShirtMatchResult.FullMatch)
                {
                    UpdateLog("Template Matched with Input file.");
                    UpdateLog("Applying Grading on Shirt...");
                    // ApplyGradingOnShirt sets Step03 and saves, then rethrows on failure. So
                    // reaching the Step04 assignment means the save call returned, and a failure
                    // goes to the catch below.
                    ApplyGradingOnShirt();

                    TimeSpan ts = DateTime.Now.Subtract(dt1);
                    UpdateLog("Total Time Taken: " + ts.Minutes + " Min: " + ts.Seconds + " Sec");
                    CurrentStep = CurrentGradingStep.Step04_FileSaved;

                }
                if (grading_flpPanels.InvokeRequired)
                {
                    grading_flpPanels.Invoke(new MethodInvoker(() =>
                    {
                        grading_flpPanels.Enabled = false;
                    }));
                }
                else
                {
                    grading_flpPanels.Enabled = false;
                }
                if (lblCurrentStep.InvokeRequired)
                {
                    lblCurrentStep.Invoke(new MethodInvoker(() =>
                    {
                        lblCurrentStep.Text = CurrentStep.ToString();
                    }));
                }
                else
                {
                    lblCurrentStep.Text = CurrentStep.ToString();
                }

            }
            catch (Exception ex)
            {
                UpdateLog("Error Loading Data: " + ex.Message);
                if (lblCurrentStep.InvokeRequired)
                {
                    lblCurrentStep.Invoke(new MethodInvoker(() =>
                    {
                        lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                    }));
                }
                else
                {
                    lblCurrentStep.Text = (CurrentGradingStep.Step01_NotLoaded.ToString());
                }
                CurrentStep = CurrentGradingStep.Step01_NotLoaded;
            }
            finally
            {
                if (pbrProgress.InvokeRequired)
                {
                    pbrProgress.Invoke(new MethodInvoker(() =>
                    {
                        pbrProgress.Visible = false;
                    }));
                }
                if (grading_pnlMain.InvokeRequired)
                {
                    grading_pnlMain.Invoke(new MethodInvoker(() =>
                    {
                        grading_pnlMain.Enabled = true;
                    }));
                }
                if (grading_flpPanels.InvokeRequired)
                {
                    grading_flpPanels.Invoke(new MethodInvoker(() =>
                    {
                        grading_flpPanels.Enabled = true;
                    }));
                }
                else
                {
                    grading_flpPanels.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Grades every output panel from the input panel with the same PanelName, so each output
        /// name must exist on the input shirt. It copies the fill, moves a resized copy of the
        /// input pattern into the output, sets the size stamp, then restores the input panels and
        /// stamps them. Finally it groups each shirt with its label and saves the working file.
        /// Everything runs with Optimization on, and any exception is logged and rethrown.
        /// </summary>
        private void ApplyGradingOnShirt()
        {
            try
            {
                app.Optimization = true;
                CenterAndZoom();
                #region Grade Each panel
                foreach (GradableShirt gshirt in OutputShirtsData)
                {
                    foreach (GradingPanel output_panel in gshirt.ShirtPanels)
                    {
                        bool stampApplied = false;
                        GradingPanel ipPanel = InputShirtData.ShirtPanels.FirstOrDefault(i => i.PanelName == output_panel.PanelName);
                        UpdateLog("Applying on Size: " + gshirt.ShirtSize + " Panel: " + output_panel.PanelName);
                        // The output panel gets the input panel's fill before any pattern work, so
                        // panels without a pattern still match the input's colour.
                        output_panel.SourcePanel.Fill = ipPanel.SourcePanel.Fill;
                        #region Check for Pattern Fill
                        if (ipPanel.Pattern_SourcePanel != null)
                        {
                            // A copy of the input background carries the Pattern_Name group in its
                            // PowerClip. The copy is sized to the output panel and centre-aligned
                            // with it, so the contents extracted next sit over the output panel.
                            Corel.Interop.VGCore.Shape duplicatedBack = ipPanel.Background_SourcePanel.Duplicate(0, 0);
                            //Apply Sizes
                            duplicatedBack.SizeWidth = output_panel.SourcePanel.SizeWidth;
                            duplicatedBack.SizeHeight = output_panel.SourcePanel.SizeHeight;
                            app.ActiveDocument.ClearSelection();
                            duplicatedBack.AddToSelection();
                            output_panel.SourcePanel.AddToSelection();
                            app.ActiveDocument.SelectionRange.AlignAndDistribute(cdrAlignDistributeH.cdrAlignDistributeHAlignCenter, cdrAlignDistributeV.cdrAlignDistributeVAlignCenter);
                            ShapeRange objects = duplicatedBack.PowerClip.ExtractShapes();
                            // The size adjustment and stamp rewrite run only when the first
                            // extracted shape has fewer than 10 child shapes. Otherwise the
                            // contents move across unchanged and a new stamp is added below.
                            if (objects.FirstShape.Shapes.Count < 10)
                            {
                                #region Check For Last Shape only
                                // In LoadAllData, only the stamp placeholder is marked
                                // non-scalable, so this list normally holds the Stamp_PC record or
                                // is empty.
                                var notScalableDatas = ipPanel.PowerclipShapes.Where(i => i.IsScalable == false).ToList();
                                if (notScalableDatas != null)
                                {
                                    //Save Name and Dimensions
                                    var notScalableDatasNames = notScalableDatas.Select(i => i.SourceShapeName).ToList();
                                    // Group case: each child whose name appears among the
                                    // non-scalable records is handled. The stamp text is replaced,
                                    // and any other such shape is returned to its recorded size
                                    // about its own centre.
                                    if (objects.FirstShape.Type == cdrShapeType.cdrGroupShape && ipPanel.PowerclipShapes.Count > 1)
                                    {
                                        foreach (Corel.Interop.VGCore.Shape pitem in objects.FirstShape.Shapes)
                                        {
                                            if (notScalableDatasNames.Contains(pitem.Name))
                                            {
                                                //Change Shape to Size Stamp
                                                if (pitem.Name == StampPowerClipName)
                                                {
                                                    if (IsCopyObjectNameSelected)
                                                    {
                                                        if (OrderID == null || OrderID == "")
                                                        {
                                                            // The stamp is the size, then the object name if
                                                            // chosen, then the order ID, joined by hyphens. For
                                                            // example, size XL, object Sleeve and order A12 give
                                                            // "XL-Sleeve-A12", and without the name "XL-A12".
                                                            pitem.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + ipPanel.ObjectNameForStamp);
                                                        }
                                                        else
                                                        {
                                                            pitem.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + ipPanel.ObjectNameForStamp + "-" + OrderID);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (OrderID == null || OrderID == "")
                                                        {
                                                            pitem.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize);
                                                        }
                                                        else
                                                        {
                                                            pitem.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + OrderID);
                                                        }
                                                    }
                                                    stampApplied = true;
                                                }
                                                else
                                                {
                                                    // The recorded original size is restored about the
                                                    // shape's current centre, so the shape keeps its
                                                    // place but does not stretch with the panel.
                                                    var data = notScalableDatas.FirstOrDefault(i => i.SourceShapeName == pitem.Name);
                                                    double x = pitem.CenterX, y = pitem.CenterY;
                                                    pitem.SizeWidth = data.Width;
                                                    pitem.SizeHeight = data.Height;
                                                    pitem.CenterX = x;
                                                    pitem.CenterY = y;
                                                }
                                            }
                                        }
                                    }
                                    //If ShapeData Only return Image, Logo or Label
                                    else
                                    {
                                        // Single-shape case: if that shape is the stamp, its text
                                        // is replaced and its centre kept. Then the first
                                        // non-scalable record's width and height are applied to
                                        // that same shape about its centre, whether or not it was
                                        // the stamp.
                                        if (notScalableDatas.Count > 0)
                                        {
                                            if (objects.FirstShape.Name == StampPowerClipName)
                                            {
                                                //Change Shape to Size Stamp
                                                double x = objects.FirstShape.CenterX, y = objects.FirstShape.CenterY;
                                                if (IsCopyObjectNameSelected)
                                                {
                                                    if (OrderID != null && OrderID != "")
                                                    {
                                                        objects.FirstShape.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + ipPanel.ObjectNameForStamp + "-" + OrderID);
                                                    }
                                                    else
                                                    {
                                                        objects.FirstShape.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + ipPanel.ObjectNameForStamp);
                                                    }
                                                }
                                                else
                                                {
                                                    if (OrderID != null && OrderID != "")
                                                    {
                                                        objects.FirstShape.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize + "-" + OrderID);
                                                    }
                                                    else
                                                    {
                                                        objects.FirstShape.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, gshirt.ShirtSize);
                                                    }
                                                }
                                                stampApplied = true;
                                                objects.FirstShape.CenterX = x;
                                                objects.FirstShape.CenterY = y;
                                            }

                                            var shp = objects.FirstShape;
                                            var sdata = notScalableDatas[0];
                                            double x1 = shp.CenterX, y1 = shp.CenterY;

                                            shp.SizeWidth = sdata.Width;
                                            shp.SizeHeight = sdata.Height;
                                            shp.CenterX = x1;
                                            shp.CenterY = y1;
                                        }
                                    }
                                }
                                #endregion
                            }
                            // The resized copy is deleted once its contents are out. The pattern
                            // group's children, or the single shape, are then added one by one, in
                            // reverse list order, into the output panel's PowerClip.
                            app.ActiveDocument.ClearSelection();
                            duplicatedBack.Delete();
                            List<Corel.Interop.VGCore.Shape> shpListx = new List<Corel.Interop.VGCore.Shape>();
                            if (objects.Shapes.First.Type == cdrShapeType.cdrGroupShape)
                            {
                                foreach (Corel.Interop.VGCore.Shape shp in objects.Shapes.First.Shapes)
                                {
                                    shpListx.Add(shp);
                                }
                                objects.Shapes.First.Ungroup();
                            }
                            else
                            {
                                shpListx.Add(objects.Shapes.First);
                            }
                            shpListx.Reverse();
                            foreach (Corel.Interop.VGCore.Shape shp in shpListx)
                            {
                                shp.AddToPowerClip(output_panel.SourcePanel);
                            }
                        }
                        #endregion
                        #region If Stamp was not applied
                        // Panels without a pattern, and patterns without a Stamp_PC text, get a
                        // new stamp in the colour chosen for the matching input panel.
                        if (!stampApplied)
                        {
                            AddSizeStamp(gshirt.ShirtSize, ipPanel.ObjectNameForStamp, output_panel.SourcePanel, ipPanel.SelectedStampColor);
                        }
                        #endregion
                        // Panels that came from shirts in the loaded file may still carry their
                        // title text. That text is deleted, leaving only the body in the graded
                        // output.
                        if (output_panel.LabelSourcePanel != null)
                        {
                            output_panel.LabelSourcePanel.Delete();
                        }
                        UpdateLog("Successfully applied  on Size: " + gshirt.ShirtSize + " Panel: " + output_panel.PanelName);
                    }
                }
                #endregion
                #region Check for Stamp in Original
                // For input panels with a pattern, Background_SourcePanel and SourcePanel are the
                // same shape in LoadAllData. Extracting the contents and adding them back
                // therefore replaces the Pattern_Name group with its loose children inside that
                // same PowerClip.
                foreach (GradingPanel inputPanel in InputShirtData.ShirtPanels)
                {
                    if (inputPanel.Background_SourcePanel != null)
                    {
                        // The first content shape is read before extraction, because after
                        // ExtractShapes the PowerClip no longer lists it.
                        var objects = inputPanel.Background_SourcePanel.PowerClip.Shapes;
                        List<Corel.Interop.VGCore.Shape> shpListx = new List<Corel.Interop.VGCore.Shape>();
                        var firstShape = objects.First;
                        inputPanel.Background_SourcePanel.PowerClip.ExtractShapes();
                        if (firstShape.Type == cdrShapeType.cdrGroupShape)
                        {
                            foreach (Corel.Interop.VGCore.Shape shp in firstShape.Shapes)
                            {
                                shpListx.Add(shp);
                            }
                            firstShape.Ungroup();
                        }
                        else
                        {
                            shpListx.Add(firstShape);
                        }
                        shpListx.Reverse();
                        foreach (Corel.Interop.VGCore.Shape shp in shpListx)
                        {
                            shp.AddToPowerClip(inputPanel.SourcePanel);
                        }
                    }
                    #region Apply Size Stamp to Input (if needed)
                    // The stamp placeholder recorded at load is looked up before the optional
                    // extra stamp. IsStampRequired adds a new stamp at the panel bottom, and a
                    // recorded placeholder has its text rewritten with the input size, keeping its
                    // centre.
                    var inputStampData = inputPanel.PowerclipShapes.FirstOrDefault(i => i.SourceShapeName == StampPowerClipName);
                    if (inputPanel.IsStampRequired)
                    {
                        AddSizeStamp(InputShirtData.ShirtSize, inputPanel.ObjectNameForStamp, inputPanel.SourcePanel, inputPanel.SelectedStampColor);
                    }
                    if (inputStampData != null)
                    {
                        var shp = inputStampData.SourceShape;
                        double x = shp.CenterX, y = shp.CenterY;
                        if (IsCopyObjectNameSelected)
                        {
                            if (OrderID == "" || OrderID == null)
                            {
                                shp.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, InputShirtData.ShirtSize + "-" + inputPanel.ObjectNameForStamp);
                            }
                            else
                            {
                                shp.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, InputShirtData.ShirtSize + "-" + inputPanel.ObjectNameForStamp + "-" + OrderID);
                            }
                        }
                        else
                        {
                            if (OrderID == "" || OrderID == null)
                            {
                                shp.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, InputShirtData.ShirtSize);
                            }
                            else
                            {
                                shp.Text.set_Contents(cdrTextFrames.cdrTextStoryFrame, InputShirtData.ShirtSize + "-" + OrderID);
                            }
                        }
                        shp.CenterX = x;
                        shp.CenterY = y;
                    }
                    // As with outputs, the title text of each input panel is deleted before the
                    // shirt is regrouped.
                    if (inputPanel.LabelSourcePanel != null)
                    {
                        inputPanel.LabelSourcePanel.Delete();
                    }
                    #endregion
                }
                #endregion
                app.ActiveDocument.ClearSelection();
                Thread.Sleep(50);
                #region Grouping All Panels
                // All the grouping below forms one undo step in CorelDRAW.
                app.ActiveDocument.BeginCommandGroup("Applying Grading");
                // Each output shirt's panels and its size label are selected, centre-aligned
                // horizontally without vertical change, and grouped into one shape. Every output
                // shirt must have a LabelSourcePanel, from DoCreateSizes or from the loaded file.
                foreach (GradableShirt gshirt in OutputShirtsData)
                {
                    app.ActiveDocument.ClearSelection();
                    foreach (GradingPanel output_panel in gshirt.ShirtPanels)
                    {
                        output_panel.SourcePanel.AddToSelection();
                    }
                    gshirt.LabelSourcePanel.AddToSelection();
                    app.ActiveSelection.AlignAndDistribute(cdrAlignDistributeH.cdrAlignDistributeHAlignCenter, cdrAlignDistributeV.cdrAlignDistributeVNone);
                    app.ActiveDocument.Selection().Group();
                }
                app.ActiveDocument.ClearSelection();
                // The input shirt is regrouped with its label the same way but without alignment,
                // so it stays where it was drawn.
                foreach (GradingPanel input_panel in InputShirtData.ShirtPanels)
                {
                    input_panel.SourcePanel.AddToSelection();
                }
                InputShirtData.LabelSourcePanel.AddToSelection();
                app.ActiveDocument.Selection().Group();
                #endregion
                CenterAndZoom();
                app.ActiveDocument.EndCommandGroup();
                app.Optimization = false;
                app.ActiveDocument.ClearSelection();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                UpdateLog("Grading Successfully Applied.");
                // Step03 is set before the save, so if Save throws, CurrentStep still shows Step03
                // when the exception reaches the catch in DoStartManualGrading.
                CurrentStep = CurrentGradingStep.Step03_GradingApplied;
                // Save writes to the file that was opened, which is OutputCDRFile, and Dirty is
                // then set back to true on the open document.
                app.ActiveDocument.Save();
                app.ActiveDocument.Dirty = true;
                UpdateLog("Output File Sucessfully generated");
            }
            catch (Exception ex)
            {
                UpdateLog("Error Applying Grading: " + ex.Message);
                // The caller must not report a failed grading as saved.
                app.Optimization = false;
                // Rethrowing sends the failure to DoStartManualGrading, which sets the step back
                // to Step01_NotLoaded.
                throw;
            }
        }
        #region -- Size Stamp
        /// <summary>
        /// Creates a text stamp along the bottom centre of a panel and clips it into the panel's
        /// PowerClip. The text follows the same size, object name and order ID pattern used
        /// elsewhere, and the colour comes from the chosen RGB colour converted to CMYK. It returns
        /// without creating anything when the panel is null or the size is blank.
        /// </summary>
        public void AddSizeStamp(string size, string ObjectName, Corel.Interop.VGCore.Shape panelShape, System.Drawing.Color selectedStampColor)
        {
            // This keeps each CMYK channel within the 0–100 range CreateCMYKColor accepts;
            // ColorHelper's CMYK is already 0–100.
            int ClampTo100(double value)
            {
                // Rounds and then bounds the value, for example 37.6 → 38, 100.4 → 100 and −0.3 →
                // 0.
                return Math.Max(0, Math.Min(100, (int)Math.Round(value)));
            }
            // The colour is converted before the null check, so this runs even when the method
            // then returns early.
            ColorHelper.CMYK myCMYK = ColorHelper.ColorConverter.RgbToCmyk(new ColorHelper.RGB(selectedStampColor.R, selectedStampColor.G, selectedStampColor.B));

            if (panelShape == null || string.IsNullOrWhiteSpace(size))
            {
                return;
            }

            float textHeight = 20f;      // Sweet spot for most shirts

            // Determine panel boundaries
            double panelLeft = panelShape.LeftX;
            double panelRight = panelShape.RightX;
            double panelBottom = panelShape.BottomY;

            // Compute horizontal center of the panel
            double centerX = (panelLeft + panelRight) / 2.0;

            string txtToDisplay = "";
            if (IsCopyObjectNameSelected)
            {
                if (OrderID == null || OrderID == "")
                {
                    txtToDisplay = size + "-" + ObjectName;
                }
                else
                {
                    txtToDisplay = size + "-" + ObjectName + "-" + OrderID;
                }
            }
            else
            {
                if (OrderID == null || OrderID == "")
                {
                    txtToDisplay = size;
                }
                else
                {
                    txtToDisplay = size + "-" + OrderID;
                }
            }

            // The text starts at the panel's bottom centre with font size textHeight on the active
            // layer. The alignment below sets its final place.
            Corel.Interop.VGCore.Shape sizeText = app.ActiveDocument.ActivePage.ActiveLayer.CreateArtisticText(
                centerX,
                panelBottom,
                txtToDisplay,
                cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed,
                null,
                textHeight,
                cdrTriState.cdrUndefined,
                cdrTriState.cdrUndefined
            );
            // Every stamp for a size gets the same name, for example "SizeStamp_XL", across all
            // panels of that shirt.
            var tname = "SizeStamp_" + size;
            sizeText.Name = tname;
            Color cmyk = app.CreateCMYKColor(ClampTo100(myCMYK.C), ClampTo100(myCMYK.M), ClampTo100(myCMYK.Y), ClampTo100(myCMYK.K));

            sizeText.Fill.ApplyUniformFill(cmyk);
            sizeText.Outline.SetNoOutline();

            sizeText.AddToPowerClip(panelShape);
            sizeText.Fill.ApplyUniformFill(cmyk);
            // The stamp's bounding box is centred horizontally on the panel and its bottom edge
            // set to the panel's bottom edge.
            sizeText.AlignToShape(cdrAlignType.cdrAlignHCenter, panelShape, cdrTextAlignOrigin.cdrTextAlignBoundingBox);
            sizeText.AlignToShape(cdrAlignType.cdrAlignBottom, panelShape, cdrTextAlignOrigin.cdrTextAlignBoundingBox);

            // Small vertical offset
            double verticalDropOffset = 0.05;
            // The stamp is then raised by 0.05 document units, so it sits just inside the panel's
            // bottom edge.
            sizeText.SetPosition(sizeText.PositionX, sizeText.PositionY + verticalDropOffset);
            sizeText.Name = tname;
        }
        #endregion
        #region -- Matching Check
        /// <summary>
        /// Checks, in order: the input shirt is present, at least one output shirt exists, and
        /// every output has exactly as many panels as the input. For example, an input with 4
        /// panels and outputs with 4 and 3 gives PanelCountMismatch. Only counts are compared;
        /// ApplyGradingOnShirt still pairs panels by name.
        /// </summary>
        public ShirtMatchResult CheckForMatchingShirt()
        {
            if (InputShirtData == null)
            {
                return ShirtMatchResult.NoInputShirt;
            }
            else if (OutputShirtsData == null || !OutputShirtsData.Any())
            {
                return ShirtMatchResult.NoOutputShirts;
            }
            else
            {
                // Every output shirt must have as many panels as the input shirt.
                if (OutputShirtsData.All(i => i.ShirtPanels.Count == InputShirtData.ShirtPanels.Count))
                {
                    return ShirtMatchResult.FullMatch;
                }
                else
                {
                    return ShirtMatchResult.PanelCountMismatch;
                }
            }
        }
        #endregion
    }
}
