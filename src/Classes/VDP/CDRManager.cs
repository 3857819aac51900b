/*
 * Drives a CorelDRAW session over COM to turn a template of grouped labels into a sheet of filled
 * copies. LoadCDRFile copies the input to the output path. A worker thread then opens the copy,
 * restacks and centres it, reads every top-level group into a ShirtInternalData (label, panels,
 * outlines, text fields) and shows one ShirtManager row per group. ApplyVDM reads the rows back
 * and, on another thread, writes each copy's values into the source group, duplicates it across
 * the page and deletes the source; SaveFile then saves. Every document call needs app, which only
 * ConnectToCorelApp sets.
 */
using Clipper2Lib;
using Corel.Interop.VGCore;
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using AlsaTec.User_Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Application = Corel.Interop.VGCore.Application;
using Color = System.Drawing.Color;


namespace AlsaTec.Classes.VDP
{
    class CDRManager
    {
        /// <summary>
        /// Scale passed to NestingPanel.GetPoint64 when ExtractShapeData turns a panel's outline
        /// nodes into integer points during loading.
        /// </summary>
        public int ScaleFactor { get; set; }

        /// <summary>
        /// The controls below are assigned by the hosting form. Worker threads reach them through
        /// Invoke, while LoadCDRFile, ApplyVDM and ResetForm set them directly and so run on the UI
        /// thread.
        /// </summary>
        public RichTextBox rtbLog { get; set; }
        public Shape ParentShape { get; set; }
        public List<Shape> ShapesList { get; set; }
        public List<Shape> ShirtDataList { get; set; }
        public List<string> InstalledFontList { get; set; }
        public List<string> FileFontList { get; set; }
        public List<ShirtInternalData> ShirtSizesData { get; set; }

        public Classes.Fonts.clsCustomFontsManager FontManager { get; set; }
        public Label lblShirtMappingDetail { get; set; }

        public string InputCDRFile { get; set; }
        public string OutputCDRFile { get; set; }

        public ProgressBar pbrProgress { get; internal set; }
        public Button lblCurrentStep { get; internal set; }
        public FlowLayoutPanel flpButtons { get; internal set; }

        public event EventHandler StepChanged;
        public event EventHandler VDMFinishedSucessfully;

        /// <summary>
        /// Outline records for the panels read from the loaded groups, filled by ExtractShapeData.
        /// DoLoadVDMData starts the list afresh on each load and hands each group the records whose
        /// SizeLabel matches its label text.
        /// </summary>
        public List<ExistingPanelPointData> ExistingPanelPoints { get; set; }

        /// <summary>
        /// Written into each fixed, non-changeable text field whose content equals the configured
        /// FixedFieldName while DoApplyVDM places copies.
        /// </summary>
        public string OrderID { get; set; }

        int depth;
        Application app;
        object UpdateLogLock;
        /// <summary>
        /// Stage of the workflow: Step04 before loading or after a failed load, Step05 after
        /// loading, Step06 after placing, Step08 after saving. Changes are followed by StepChanged,
        /// and image previews work only in Step05.
        /// </summary>
        public ManagementStep CurrentStep { get; set; }
        public PictureBox pbxPreview { get; set; }

        public FlowLayoutPanel flpShirtsData { get; internal set; }

        public Classes.Excel.ExcelData ExcelLabelData { get; set; }
        public Button btnExcelFileLoadedIcon { get; internal set; }

        /// <summary>
        /// Set by Sm_MappingChanged. It is true when every row reports IsMappingDone, which is also
        /// the case when there are no rows.
        /// </summary>
        public bool IsAllShirtsMappedForNesting { get; set; }

        /// <summary>
        /// Holds the start and end times of colour loading, group loading and placing. Its Get
        /// methods turn them into the log lines written in the finally blocks.
        /// </summary>
        public TimeManager tmr { get; set; }
        bool _isworking = false;
        /// <summary>
        /// Setting it shows or hides btnStopWork, going through Invoke when set from a worker
        /// thread, as the finally blocks of DoLoadFile and DoApplyVDM do. btnStopWork must be
        /// assigned before the first set.
        /// </summary>
        public bool IsWorking
        {
            get { return _isworking; }
            set
            {
                _isworking = value;
                if (_isworking)
                {
                    if (btnStopWork.InvokeRequired)
                    {
                        btnStopWork.Invoke(new MethodInvoker(delegate { btnStopWork.Visible = true; }));
                    }
                    else
                    {
                        btnStopWork.Visible = true;
                    }
                }
                else
                {
                    if (btnStopWork.InvokeRequired)
                    {
                        btnStopWork.Invoke(new MethodInvoker(delegate { btnStopWork.Visible = false; }));
                    }
                    else
                    {
                        btnStopWork.Visible = false;
                    }
                }
            }
        }

        public Button btnStopWork { get; internal set; }

        /// <summary>
        /// Margins and canvas size are read from SettingsManager once, in the constructor, so later
        /// settings changes do not reach an existing instance. In DoApplyVDM, Small_Difference is
        /// the horizontal gap between copies and Big_Difference the vertical gap between rows.
        /// </summary>
        public int Small_Difference { get; private set; }

        public int Big_Difference { get; private set; }

        public int Canvas_width { get; private set; }

        public int Canvas_Height { get; private set; }


        /// <summary>
        /// Sets up the not-loaded state, the font lists and the layout values. ShapesList and
        /// ShirtSizesData are left for ResetForm and loading to create, and the controls for the
        /// form to assign.
        /// </summary>
        public CDRManager()
        {
            CurrentStep = ManagementStep.Step04_NotLoaded;
            if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            depth = 1;
            OutputCDRFile = "";
            tmr = new TimeManager();
            IsAllShirtsMappedForNesting = false;
            InstalledFontList = new List<string>();
            FileFontList = new List<string>();
            Small_Difference = SettingsManager.Current.Margin01;
            Big_Difference = SettingsManager.Current.Margin02;
            Canvas_width = SettingsManager.Current.CanvasWidth;
            Canvas_Height = SettingsManager.Current.CanvasHeight;

            ExistingPanelPoints = new List<ExistingPanelPointData>();
        }

        /// <summary>
        /// Clears the log, the rows panel and the mapping label and returns to the not-loaded step.
        /// It touches controls directly, so it runs on the UI thread; a failure only shows a
        /// message box. The open document, ShirtSizesData and ExistingPanelPoints are not touched.
        /// </summary>
        internal void ResetForm()
        {
            try
            {
                rtbLog.Text = "";
                ParentShape = new ShapeClass();
                ShapesList = new List<Shape>();
                flpShirtsData.Controls.Clear();
                lblShirtMappingDetail.Text = "";

                CurrentStep = ManagementStep.Step04_NotLoaded;
                lblCurrentStep.Text = "";
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Resetting Form:\n" + ex.Message);
            }
        }
        /// <summary>
        /// Worker threads kept so that StopWorking can abort them. The group-loading and saving
        /// threads are started without being stored here.
        /// </summary>
        Thread thdVDM;
        Thread thdFileLoader;
        Thread thdColorChanging;
        /// <summary>
        /// Closes the active document and swallows every exception, so a call with nothing open or
        /// without a connection ends silently.
        /// </summary>
        internal void CloseDocument()
        {
            try
            {
                app.ActiveDocument.Close();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Starts explorer with the quoted path, so the shell opens the file with its associated
        /// program; LoadCDRFile uses it to start CorelDRAW. Disposing the Process only releases its
        /// handle, and the started program keeps running.
        /// </summary>
        public static void OpenWithDefaultProgram(string path)
        {
            using (Process fileopener = new Process())
            {
                fileopener.StartInfo.FileName = "explorer";
                fileopener.StartInfo.Arguments = "\"" + path + "\"";
                fileopener.Start();
            }
        }

        /// <summary>
        /// Runs on the UI thread. It disables the buttons and focuses the log, then the save runs
        /// on its own highest-priority thread, which gives the buttons back when it ends.
        /// </summary>
        internal void SaveFile()
        {
            flpButtons.Enabled = false;
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new MethodInvoker(delegate
                {
                    rtbLog.Focus();
                }));
            }
            else
            {
                rtbLog.Focus();
            }


            new Thread(DoSaveFile) { Priority = ThreadPriority.Highest }.Start();
        }

        /// <summary>
        /// Waits twice the configured VdmDelay in seconds before saving; a delay of 3 waits 6000
        /// ms. It saves the active document, the output copy opened by DoLoadFile, then marks
        /// Step08. On failure, the step in force when the save began is restored and announced.
        /// </summary>
        void DoSaveFile()
        {
            ManagementStep CurrentWorkStep = CurrentStep;
            try
            {
                System.Threading.Thread.Sleep(SettingsManager.Current.VdmDelay * 2 * 1000);

                app.ActiveDocument.Save();

                string msg = "Generating Output file...";
                UpdateLog(msg);


                CurrentStep = ManagementStep.Step08_FileSaved;
                msg = "Output File Sucessfully Generated";
                UpdateLog(msg);

                Thread.Sleep(1000);

                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                UpdateLog(Classes.General.ExceptionReader.GetExceptionMessage(ex, "Applying VDM on Shirts"));
                CurrentStep = CurrentWorkStep;
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                UpdateLog(tmr.GetTotalTime());
                if (flpButtons.InvokeRequired)
                {
                    flpButtons.Invoke(new MethodInvoker(delegate
                    {
                        flpButtons.Enabled = true;
                    }));
                }
            }
        }

        /// <summary>
        /// Called on the UI thread, and an empty InputCDRFile does nothing. Otherwise CorelDRAW is
        /// started if needed, connected and cleared of open documents, and the input is copied
        /// before DoLoadFile runs on a worker thread. Failures before the thread starts are shown
        /// in a message box.
        /// </summary>
        public void LoadCDRFile()
        {
            try
            {
                if (InputCDRFile != "")
                {

                    pbrProgress.Visible = true;

                    tmr.ColorLoadingStartTime = DateTime.Now;

                    // If no process named CorelDRW is running, CorelDRAW is started from the
                    // configured folder and given 4 seconds to come up before ConnectToCorelApp
                    // asks for it.
                    if (Process.GetProcessesByName("CorelDRW").Length < 1)
                    {
                        OpenWithDefaultProgram(SettingsManager.Current.CorelFolderPath + "\\CorelDRW.exe");
                        Thread.Sleep(4000);
                    }



                    ConnectToCorelApp();
                    UpdateLog("Opening CorelDRAW....");
                    rtbLog.Focus();

                    // Every open document is closed so that the copy opened in DoLoadFile becomes
                    // the only and active one. The later ActivePage and ActiveDocument calls rely
                    // on this.
                    if (app.ActiveDocument != null)
                    {
                        foreach (Document d in app.Documents)
                        {
                            d.Close();
                            UpdateLog("Closing Document....");
                        }
                    }

                    // The copy overwrites any existing output file. All later edits and the save
                    // go to this copy, never to InputCDRFile.
                    File.Copy(InputCDRFile, OutputCDRFile, true);
                    UpdateLog("Copying File...");
                    flpButtons.Enabled = false;
                    flpShirtsData.Controls.Clear();
                    lblShirtMappingDetail.Text = "";
                    lblShirtMappingDetail.BackColor = Color.FromArgb(00, 217, 221, 222);


                    thdFileLoader = new Thread(DoLoadFile);


                    // Set before the thread starts, so the stop button is visible while loading;
                    // DoLoadFile clears it in its finally block.
                    IsWorking = true;
                    thdFileLoader.Priority = ThreadPriority.Highest;
                    thdFileLoader.Start();
                    UpdateLog("Accessing CorelDraw Application.....");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading File: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void ConnectToCorelApp()
        {
            // Runs again on each LoadCDRFile, so app follows whatever session CorelSessionManager
            // returns at load time.
            app = AlsaTec.Classes.CorelDraw.CorelSessionManager.GetApplication(true);
        }

        /// <summary>
        /// Runs on thdFileLoader. Installed font names are collected first so DoLoadVDMData can
        /// flag unknown fonts; the list grows on each load, but it is only used for a Contains
        /// check. The output copy is opened, restacked by SortByY and centred before the groups are
        /// read. LoadVDMData joins its thread when called from here, so Step05_Loaded is announced
        /// only after the group data is in place.
        /// </summary>
        private void DoLoadFile()
        {
            try
            {
                using (InstalledFontCollection fts = new InstalledFontCollection())
                {
                    foreach (System.Drawing.FontFamily ff in fts.Families)
                    {
                        InstalledFontList.Add(ff.Name);
                    }
                }


                DateTime dt1 = DateTime.Now;


                app.OpenDocument(OutputCDRFile);
                app.ActiveLayer.Activate();
                SortByY(app);
                CenterAndZoom();


                ShapesList = new List<Shape>();
                depth = 1;


                UpdateLog("CorelDraw Version:" + app.Version);
                UpdateLog("Reading CDR File Please wait");

                LoadVDMData();

                CenterAndZoom();


                var totalTime = DateTime.Now.Subtract(dt1);
                UpdateLog("File Loaded in " + totalTime.Minutes + " Min: " + totalTime.Seconds + " Sec.");
                CurrentStep = ManagementStep.Step05_Loaded;
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                UpdateLog("Error Loading File: " + ex.Message);
                CurrentStep = ManagementStep.Step04_NotLoaded;
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                if (pbrProgress.InvokeRequired)
                {
                    pbrProgress.Invoke(new MethodInvoker(delegate
                    {
                        pbrProgress.Visible = false;
                    }));
                }
                if (flpButtons.InvokeRequired)
                {
                    flpButtons.Invoke(new MethodInvoker(delegate
                    {
                        flpButtons.Enabled = true;
                    }));
                }
                tmr.ColorLoadingEndTime = DateTime.Now;
                UpdateLog(tmr.GetColorsLoadingTime());
                IsWorking = false;
            }
        }

        /// <summary>
        /// Rebuilds the stacking order of the active layer by BottomY. The shape with the lowest
        /// bottom goes to the back and each next one is put in front of the one before it. Bottoms
        /// of 10, 50 and 30 give the order 10, 30, 50, with the 50 shape in front. Only shapes on
        /// the active layer of the active page move.
        /// </summary>
        public static void SortByY(Application app)
        {
            var shapes = app.ActiveDocument.ActivePage.ActiveLayer.Shapes.Cast<Shape>().ToList()
                                .OrderBy(s => s.BottomY)
                                .ToList();

            // An empty layer has nothing to sort, as in SortByName.
            if (shapes.Count == 0) return;

            // Send the first shape to the back
            shapes.First().OrderToBack();

            // Move each subsequent shape forward one position
            for (int i = 1; i < shapes.Count; i++)
            {
                shapes[i].OrderFrontOf(shapes[i - 1]);
            }
        }
        /// <summary>
        /// Restacks the active layer by name in descending order, first to the back. With the
        /// zero-padded names from DoApplyVDM, '002_Grp' goes to the back and '001_Grp' in front of
        /// it, so earlier copies end up on top. The D3 padding keeps text order equal to number
        /// order up to 999.
        /// </summary>
        public static void SortByName(Application app)
        {
            var shapes = app.ActiveDocument.ActivePage.ActiveLayer.Shapes.Cast<Shape>().ToList();

            if (shapes.Count == 0) return;

            // Sort first
            List<Shape> sortedShapes = shapes
                                .OrderByDescending(s => s.Name)
                                .ToList();

            // Send the first shape to the back
            sortedShapes.First().OrderToBack();

            // Move each subsequent shape forward one position
            for (int i = 1; i < sortedShapes.Count; i++)
            {
                sortedShapes[i].OrderFrontOf(sortedShapes[i - 1]);
            }
        }

        /// <summary>
        /// Logs, disables the buttons and shows the progress bar, marshalling each change when
        /// called off the UI thread. It then reads the groups on a new highest-priority thread.
        /// Called from any thread other than thdFileLoader, it returns at once while that thread is
        /// still reading.
        /// </summary>
        public void LoadVDMData()
        {
            UpdateLog("Loading Data for Variable Mapping");
            tmr.VDMLoadingStartTime = DateTime.Now;
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new MethodInvoker(delegate
                {
                    rtbLog.Focus();
                }));
            }
            else
            {
                rtbLog.Focus();
            }
            if (flpButtons.InvokeRequired)
            {
                flpButtons.Invoke(new MethodInvoker(delegate
                {
                    flpButtons.Enabled = false;
                }));
            }
            else
            {
                flpButtons.Enabled = false;
            }

            if (pbrProgress.InvokeRequired)
            {
                pbrProgress.Invoke(new MethodInvoker(delegate
                {
                    pbrProgress.Visible = true;
                }));
            }
            else
            {
                pbrProgress.Visible = true;
            }


            var thdLoader = new Thread(DoLoadVDMData) { Priority = ThreadPriority.Highest };
            thdLoader.Start();
            // Called while a file loads, the load waits for the group data before it reports the
            // file loaded and gives the buttons back.
            if (Thread.CurrentThread == thdFileLoader) thdLoader.Join();
        }


        /// <summary>
        /// Reads the groups found by DoLoadShirtsData into ShirtSizesData. In each group, a direct
        /// text child becomes the size label; the other direct children are renamed Pnl_1, Pnl_2
        /// and so on, have their outlines extracted, and are searched for text shapes, which become
        /// the group's editable fields. A group with no direct text child leaves ShapeLabel null.
        /// Reading the label then throws, and the catch logs the grouping hint, which ends the load
        /// for the remaining groups too.
        /// </summary>
        private void DoLoadVDMData()
        {
            try
            {
                DoLoadShirtsData();

                //The list of shapes which will be updated with shirts position
                ShirtSizesData = new List<ShirtInternalData>();
                // Outlines of an earlier load would be linked to groups with the same label.
                ExistingPanelPoints = new List<ExistingPanelPointData>();

                for (int j = 0; j < ShirtDataList.Count; j++)
                {
                    ShirtInternalData sid = new ShirtInternalData();
                    var mainshape = ShirtDataList[j];

                    var sl = new Stack<Shape>();

                    Shape ShapeLabel = null;
                    sid.SourceShape = mainshape;
                    string currentSizeLabel = "";
                    foreach (Shape s in mainshape.Shapes)
                    {
                        // If a group has several direct text children, the last one met becomes
                        // the label.
                        if (s.ParentGroup == mainshape && s.Type == cdrShapeType.cdrTextShape)
                        {
                            sid.ShapeLabel = s;
                            currentSizeLabel = s.Text.get_Contents(cdrTextFrames.cdrNativeText);
                            s.Name = $"Label:{currentSizeLabel}";
                        }
                        else
                        {
                            s.Name = $"Pnl_{++sid.PanelCount}";
                            sl.Push(s);
                        }
                    }

                    // This is a separate pass because the size label is known only after the first
                    // pass has reached the text child, which may come after some panels.
                    foreach (Shape s in mainshape.Shapes)
                    {
                        if (s.ParentGroup == mainshape && s.Type != cdrShapeType.cdrTextShape)
                        {
                            ExtractShapeData(s, currentSizeLabel);
                        }
                    }


                    // Depth-first walk: the panels pushed above, plus every shape inside a
                    // PowerClip or nested group pushed here, so text at any depth is found. Only
                    // text shapes are kept as fields.
                    while (sl.Count > 0)
                    {
                        var s = sl.Pop();
                        if (s.PowerClip != null)
                        {
                            var shapesInClip = s.PowerClip.Shapes;
                            if (shapesInClip.Count > 0)
                            {
                                foreach (Shape sc in shapesInClip)
                                {
                                    sl.Push(sc);
                                }
                            }
                        }
                        if (s.Shapes.Count > 0)
                        {
                            depth++;
                            foreach (Shape shp in s.Shapes)
                            {
                                sl.Push(shp);
                            }
                        }

                        if (s.Type == cdrShapeType.cdrTextShape)
                        {
                            sid.AddToList(s.Text.get_Contents(cdrTextFrames.cdrNativeText), s);
                        }

                    }

                    string lbl = sid.ShapeLabel.Text.get_Contents(cdrTextFrames.cdrNativeText);
                    // Only the label's font is collected for the unknown-font check; fonts of the
                    // editable fields are not looked at.
                    FileFontList.Add(sid.ShapeLabel.Text.get_FontProperties(cdrTextFrames.cdrNativeText).Name);
                    UpdateLog($"New {lbl} Group Label Data found Having {sid.AllDataList.Count} Editable fields and {sid.PanelCount} Panels");

                    sid.ExcelLabelData = ExcelLabelData;
                    // Outline records were tagged with the label text in ExtractShapeData, so this
                    // picks out this group's records. Two groups with the same label text would
                    // receive each other's records.
                    sid.PanelDataPoints = ExistingPanelPoints.Where(k => k.SizeLabel == sid.ShapeLabel.Text.get_Contents(cdrTextFrames.cdrNativeText)).ToList();
                    ShirtSizesData.Add(sid);

                }
                // Duplicates are dropped before the check, so each unknown font is logged once.
                FileFontList = FileFontList.Distinct().ToList();
                foreach (string f in FileFontList)
                {
                    if (!InstalledFontList.Contains(f))
                    {
                        UpdateLog($"Unknown Font: {f} found in CDR File.");
                    }

                }

                // DoLoadVDMData runs on a worker thread, so this branch is taken and the rows are
                // built on the UI thread.
                if (flpShirtsData.InvokeRequired)
                {
                    flpShirtsData.Invoke(new MethodInvoker(delegate
                    {
                        flpShirtsData.Controls.Clear();
                        int iTabIndex = 0;
                        var ucShirtManagers = new List<ShirtManager>();
                        for (int j = 0; j < ShirtSizesData.Count; j++)
                        {
                            var sid = ShirtSizesData[j];

                            ShirtManager sm = new ShirtManager();

                            sm.TabStop = false;
                            sm.SourceData = sid;

                            sm.MappingChanged += Sm_MappingChanged;
                            // Tab order of the copies boxes follows ShirtSizesData, while the
                            // display order below is reversed.
                            sm.nudCopies.TabIndex = iTabIndex++;
                            sm.ImagePreviewClicked += Sm_ImagePreviewClicked;

                            sm.LoadShirtManager();
                            // Inserting at the front reverses the order. ShirtSizesData runs from
                            // the rightmost group, so rows appear from the leftmost: groups at X
                            // 100 and 300 are read as 300, 100 and shown as 100, 300. DoApplyVDM
                            // later rebuilds ShirtSizesData in this displayed order.
                            ucShirtManagers.Insert(0, sm);
                        }
                        flpShirtsData.Controls.AddRange(ucShirtManagers.ToArray());
                        // Counted again with the rows in place; the rows' own loading reported
                        // before they were added.
                        Sm_MappingChanged(this, EventArgs.Empty);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any failure ends up here, including a group without a label. ShirtSizesData then
                // holds only the groups read so far, and no rows from this load are added.
                string msg = "Error Loading Group Sizes from CDR File.";
                msg += "\n" + ex.Message;
                msg += "\nHint! Please Check if your shapes are properly grouped.";
                msg += "\nUntil file is in correct format, You cannot Create new Size Variations from file.";
                msg += "\nHowever, You can still update Colors in CDR file from Replace Color Menu.";

                UpdateLog(msg);
            }
            finally
            {
                // Runs on success and failure alike, giving the buttons and progress bar back.
                tmr.VDMLoadingEndTime = DateTime.Now;
                UpdateLog(tmr.GetVariationLoadingTime());
                if (flpButtons.InvokeRequired)
                {
                    flpButtons.Invoke(new MethodInvoker(delegate
                    {
                        flpButtons.Enabled = true;
                    }));
                }
                if (pbrProgress.InvokeRequired)
                {
                    pbrProgress.Invoke(new MethodInvoker(delegate
                    {
                        pbrProgress.Visible = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Previews one row's source group, only in Step05_Loaded, because DoApplyVDM deletes the
        /// source groups. The group alone is selected, exported as a 100 dpi RGB JPEG and shown in
        /// a modal dialog, then the files are deleted.
        /// </summary>
        private void Sm_ImagePreviewClicked(object sender, EventArgs e)
        {
            if (CurrentStep == ManagementStep.Step05_Loaded)
            {
                var sm = (ShirtManager)sender;
                var index = ShirtSizesData.IndexOf(sm.SourceData);

                app.ActiveDocument.ClearSelection();
                ShirtSizesData[index].SourceShape.AddToSelection();

                var options = new StructExportOptionsClass();
                // Set resolution to DPI
                options.ResolutionX = 100;
                options.ResolutionY = 100;

                // Specify the image color type
                options.ImageType = cdrImageType.cdrRGBColorImage;

                // Specify the file path and name
                string tempPath = Path.GetTempFileName();
                // GetTempFileName creates an empty .tmp file, and the JPEG is written to the same
                // name with a .jpg extension, so both paths are deleted afterwards.
                string exportPath = Path.ChangeExtension(tempPath, ".jpg");
                try
                {
                    // Export the image; its stream stays open while the preview shows it.
                    app.ActiveDocument.Export(exportPath, cdrFilter.cdrJPEG, cdrExportRange.cdrCurrentSelection, options);
                    using (var fs = new FileStream(exportPath, FileMode.Open, FileAccess.Read))
                    using (Image img = Image.FromStream(fs))
                    using (var frmPreview = new Forms.General.frmPreview(img))
                    {
                        frmPreview.ShowDialog();
                    }

                }
                finally
                {
                    File.Delete(tempPath);
                    if (File.Exists(exportPath))
                        File.Delete(exportPath);

                }
            }
        }

        /// <summary>
        /// Builds a boundary curve around the panel, reads the nodes of its first polyline and
        /// converts each to an integer point with NestingPanel.GetPoint64 and ScaleFactor. The
        /// boundary is deleted once its nodes are read, so it does not stay in the document. The
        /// record keeps the panel's size, X position, Y converted by clsSheet.Corel2NormalPosY
        /// against Canvas_Height, label and Pnl_ name. A failure is only logged; the panel gets no
        /// record and the load goes on.
        /// </summary>
        private void ExtractShapeData(Shape source_shape, string size_label)
        {
            try
            {
                Path64 outline = new Path64();
                var boundary = source_shape.CreateBoundary(0, 0, false, false);
                var polyline = boundary.Curve.GetPolyline(0);
                var nodes = polyline.GetCurveInfo();

                boundary.Delete();
                foreach (var node in nodes)
                {
                    double x = node.PositionX;
                    double y = node.PositionY;
                    outline.Add(NestingPanel.GetPoint64(x, y, source_shape, ScaleFactor));
                }


                ExistingPanelPointData d = new ExistingPanelPointData();

                d.Width = source_shape.SizeWidth;
                d.Height = source_shape.SizeHeight;
                d.PositionX = source_shape.PositionX;
                d.PositionY = clsSheet.Corel2NormalPosY(source_shape.PositionY, Canvas_Height, 0);
                d.SizeLabel = size_label;
                d.ObjectName = source_shape.Name;
                d.PathData = outline;
                d.DrawSinglePath64ToImage(0.1, 2);
                ExistingPanelPoints.Add(d);
            }
            catch (Exception)
            {
                UpdateLog("Error Extracting Shape Data");
            }
        }


        /// <summary>
        /// Renames every top-level shape on the active page Gr_1, Gr_2 and so on by its 1-based COM
        /// index, and keeps only the groups. They are ordered by PositionX descending, then
        /// PositionY ascending: groups at (100, 50), (300, 20) and (300, 80) come out as (300, 20),
        /// (300, 80), (100, 50).
        /// </summary>
        private void DoLoadShirtsData()
        {
            ShirtDataList = new List<Shape>();
            var shapeQueue = new Queue<Shape>();

            var shapes = app.ActivePage.Shapes;
            for (var i = 1; i <= shapes.Count; i++)
            {
                Shape s = shapes[i];

                shapes[i].Name = "Gr_" + i;
                if (s.Type == cdrShapeType.cdrGroupShape)
                {
                    ShirtDataList.Add(s);
                }
            }

            ShirtDataList = ShirtDataList.OrderByDescending(i => i.PositionX).ThenBy(i => i.PositionY).ToList();
        }

        /// <summary>
        /// Raised by each row when its mapping changes, and called once after the rows are added.
        /// Every control in the panel is cast to ShirtManager, so the panel must hold only rows.
        /// Three rows with two mapped and 5, 5 and 10 copies read '2 of 3 Group Data have been
        /// Mapped. (Total Quantity:20)' on red. When all are mapped, the label turns blue with
        /// white text and IsAllShirtsMappedForNesting is set.
        /// </summary>
        private void Sm_MappingChanged(object sender, EventArgs e)
        {
            var CurrentCount = flpShirtsData.Controls.Count;
            int available_Shirts_for_nesting = 0;
            int totalShirts = 0;
            for (int i = 0; i < flpShirtsData.Controls.Count; i++)
            {
                var sm = (ShirtManager)flpShirtsData.Controls[i];
                totalShirts += sm.TotalCopies;
                if (sm.IsMappingDone)
                {
                    available_Shirts_for_nesting++;
                }
            }
            var st = $"{available_Shirts_for_nesting} of {CurrentCount} Group Data have been Mapped. (Total Quantity:{totalShirts})";

            if (lblShirtMappingDetail.InvokeRequired)
            {
                lblShirtMappingDetail.Invoke(new MethodInvoker(delegate
                {
                    lblShirtMappingDetail.Text = st;
                }));
            }
            else
            {
                lblShirtMappingDetail.Text = st;
            }


            if (available_Shirts_for_nesting == CurrentCount)
            {
                IsAllShirtsMappedForNesting = true;
                lblShirtMappingDetail.BackColor = Color.FromArgb(7, 81, 176);
                lblShirtMappingDetail.ForeColor = Color.White;

            }
            else
            {
                IsAllShirtsMappedForNesting = false;
                lblShirtMappingDetail.BackColor = Color.Red;
                lblShirtMappingDetail.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Selects every shape on the active page and aligns the selection as one block to the page
        /// centre, so the shapes keep their positions relative to each other. It then zooms the
        /// view to fit; the shapes stay selected afterwards.
        /// </summary>
        private void CenterAndZoom()
        {
            app.ActiveDocument.ClearSelection();

            foreach (Shape s in app.ActiveDocument.ActivePage.Shapes)
            {
                s.AddToSelection();
            }
            app.ActiveDocument.SelectionRange.AlignRangeToPageCenter(cdrAlignType.cdrAlignVCenter);
            app.ActiveDocument.SelectionRange.AlignRangeToPageCenter(cdrAlignType.cdrAlignHCenter);
            app.ActiveDocument.ActiveWindow.ActiveView.ToFitSelection();
        }

        /// <summary>
        /// Each entry starts with a newline and a 12-hour hh:mm:ss stamp, so the log's first line
        /// stays empty. Off the UI thread, the call re-runs itself through Invoke, which waits
        /// until the UI thread has appended the text; the stamp is then taken on the UI thread.
        /// </summary>
        public void UpdateLog(string msg)
        {
            string entry = DateTime.Now.ToString("\nhh:mm:ss: ") + msg;

            if (rtbLog.InvokeRequired)
            {
                // It's on a different thread, so use Invoke
                rtbLog.Invoke(new System.Action(() => UpdateLog(msg)));
                return;
            }

            rtbLog.AppendText(entry);
            // Moving the caret to the end and scrolling keeps the newest entry in view.
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.SelectionLength = 0;
            rtbLog.ScrollToCaret();
        }

        /// <summary>
        /// Aborts each tracked thread that is still alive. The abort raises ThreadAbortException
        /// inside the worker, so its catch and finally still run; DoApplyVDM, for one, ends its
        /// command group and falls back to Step05_Loaded.
        /// </summary>
        internal void StopWorking()
        {
            UpdateLog("Stopping AI Sublimation.");
            UpdateLog("This operation may disturb Output Files and Progress.");

            if (thdColorChanging != null && thdColorChanging.IsAlive) thdColorChanging.Abort();
            if (thdFileLoader != null && thdFileLoader.IsAlive) thdFileLoader.Abort();
            if (thdVDM != null && thdVDM.IsAlive) thdVDM.Abort();
        }

        /// <summary>
        /// Called on the UI thread. The rows panel is disabled along with the buttons, so no
        /// mapping can change while DoApplyVDM reads the rows; DoApplyVDM re-enables both in its
        /// finally block.
        /// </summary>
        internal void ApplyVDM()
        {
            try
            {
                tmr.NestingStartTime = DateTime.Now;
                pbrProgress.Visible = true;
                flpButtons.Enabled = false;
                rtbLog.Focus();
                flpShirtsData.Enabled = false;
                IsWorking = true;
                thdVDM = new Thread(DoApplyVDM);
                thdVDM.Priority = ThreadPriority.Highest;
                thdVDM.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Loading File: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Fills and lays out the copies on a worker thread. For each copy, the source group's text
        /// fields get that copy's values before the group is duplicated, positioned and named. Each
        /// duplicate therefore keeps the values written just before it, and the next copy
        /// overwrites the source again. The source is deleted once all its copies exist, and the
        /// result is centred and restacked by name.
        /// </summary>
        void DoApplyVDM()
        {
            try
            {
                // Optimization stops CorelDRAW from redrawing while shapes change. It is switched
                // off again on success and on failure, with a refresh on success.
                app.Optimization = true;

                app.ActiveDocument.BeginCommandGroup("Applying VDM");
                UpdateLog("Starting VDM...");

                // The page takes the configured canvas size, so the layout below, which measures
                // down from Canvas_Height and wraps at Canvas_width, fits the page.
                app.ActivePage.SizeWidth = Canvas_width;
                app.ActivePage.SizeHeight = Canvas_Height;

                var sl = new List<ShirtInternalData>();
                var smList = new List<ShirtManager>();

                var waitingTime = SettingsManager.Current.VdmDelay;
                int childCount = 1;
                for (int i = 0; i < flpShirtsData.Controls.Count; i++)
                {
                    // Each row hands back its current mapping through GetUpdatedInternalData, in
                    // panel order, which ShirtSizesData takes from here on.
                    var temp = ((ShirtManager)flpShirtsData.Controls[i]).GetUpdatedInternalData();

                    int maxCopies = -1;
                    foreach (var item in temp.AllDataList)
                    {
                        if (item.IsChangable && maxCopies == -1)
                        {
                            maxCopies = item.NumberOfCopies;
                        }
                    }
                    sl.Add(temp);
                }
                ShirtSizesData = sl;





                int unknowFieldCount = 0;
                double PosY = Canvas_Height;
                double TempX = 0;
                double TempY = 0;

                // totalShirts and completedShirt only feed the progress line. completedShirt
                // starts at 1 and is incremented after use, so the first line reads '(1 Of N)'.
                int totalShirts = ShirtSizesData.Sum(i => i.TotalCopies);
                int completedShirt = 1;
                string FixedField = SettingsManager.Current.FixedFieldName;
                for (int j = 0; j < ShirtSizesData.Count; j++)
                {
                    ShirtInternalData sid = ShirtSizesData[j];
                    var sourceShape = sid.SourceShape;

                    double iHeight = sourceShape.SizeHeight;
                    double iWidth = sourceShape.SizeWidth;

                    // Worked example for the first row: canvas height 1000, group height 100 and a
                    // large margin of 20 give a first centre Y of 1000 − (50 + 20) = 930.
                    if (j == 0)
                    {
                        // The first row is placed from the canvas top down by half its group
                        // height plus the large margin; later rows step down by half the previous
                        // group's height (TempY), the large margin and half this group's height,
                        // as positions are centres, so rows of different heights do not overlap.
                        PosY -= (iHeight / 2 + Big_Difference);
                        TempY = iHeight;
                    }
                    else
                    {
                        PosY -= (TempY / 2 + Big_Difference + iHeight / 2);
                        TempY = iHeight;
                    }

                    TempX = iWidth / 2 + Small_Difference;
                    for (int i = 0; i < sid.TotalCopies; i++)
                    {
                        int textDataField = -1;
                        bool isNumberFound = false;

                        TempX += (iWidth + Small_Difference);

                        if ((TempX + iWidth + Small_Difference) >= Canvas_width)
                        {
                            TempX = iWidth / 2 + Small_Difference;
                            PosY -= (iHeight + Big_Difference);
                        }
                        for (int k = 0; k < sid.AllDataList.Count; k++)
                        {
                            var TextFields = sid.AllDataList[k];
                            if (TextFields.IsChangable)
                            {
                                // A value starts as a single space. Copy i takes the i-th manual
                                // entry or the i-th row of the chosen Excel column, and keeps the
                                // space when the list is shorter. Empty and '-' values also become
                                // a space.
                                string val = " ";
                                if (TextFields.IsManualDataSelected)
                                {
                                    if (i < TextFields.ManualData.Count)
                                    {
                                        val = TextFields.ManualData[i];
                                    }
                                }
                                else
                                {
                                    // FirstOrDefault gives null when no Excel column has the
                                    // selected header. Reading RowsDataList then throws, and the
                                    // catch ends the whole placing.
                                    var vc = ExcelLabelData.RowsData.FirstOrDefault(n => n.ColumnHeader == TextFields.SelectedColumnName);

                                    if (i < vc.RowsDataList.Count)
                                    {
                                        val = vc.RowsDataList[i];
                                    }
                                }
                                if (val == "" || val == "-")
                                {
                                    val = " ";
                                }

                                for (int m = 0; m < TextFields.TextFieldList.Count; m++)
                                {
                                    var mainShape = TextFields.TextFieldList[m];
                                    if (mainShape.Type == cdrShapeType.cdrTextShape)
                                    {
                                        mainShape.Text.set_Contents(cdrTextFrames.cdrNativeText, val);
                                        // The first whole number written among this copy's fields,
                                        // such as '12', is kept for the duplicate's name.
                                        if (!isNumberFound && int.TryParse(val, out int number))
                                        {
                                            textDataField = number;
                                            isNumberFound = true;
                                        }
                                    }
                                    else
                                    {
                                        UpdateLog($"{++unknowFieldCount} Textfield not found.");

                                    }
                                }
                            }
                            else
                            {
                                for (int m = 0; m < TextFields.TextFieldList.Count; m++)
                                {
                                    var s = TextFields.TextFieldList[m];
                                    // Once a fixed field is replaced, the source holds OrderID, so
                                    // later copies no longer match and simply keep it.
                                    if (s.Type == cdrShapeType.cdrTextShape && s.Text.get_Contents(cdrTextFrames.cdrNativeText) == FixedField )
                                    {
                                        
                                        s.Text.set_Contents(cdrTextFrames.cdrNativeText, OrderID);
                                    }
                                }
                            }
                        };


                        // A pause of VdmDelay seconds before each duplicate; a delay of 2 with 50
                        // copies adds 100 seconds.
                        System.Threading.Thread.Sleep(waitingTime * 1000);


                        // Duplicate(0, 0) copies the source in place; the copy is then moved to
                        // the computed centre, rounded to whole units.
                        var newShape = sourceShape.Duplicate(0, 0);
                        TempX = Math.Round(TempX, 0);
                        PosY = Math.Round(PosY, 0);
                        newShape.PositionX = TempX;
                        newShape.PositionY = PosY;
                        if (textDataField != -1)
                        {
                            // The name parts are a running count over all groups, the copy number
                            // within this group, the label text and the number found. The first
                            // duplicate overall, copy 1 of label 'M' with 12, is
                            // '001_Grp_001_M_12'; without a number the name ends after the label.
                            // SortByName relies on the leading count.
                            newShape.Name = $"{(childCount++).ToString("D3")}_Grp_{(i + 1).ToString("D3")}_{sid.ShapeLabel.Text.get_Contents(cdrTextFrames.cdrNativeText)}_{textDataField}";
                        }
                        else
                        {
                            newShape.Name = $"{(childCount++).ToString("D3")}_Grp_{(i + 1).ToString("D3")}_{sid.ShapeLabel.Text.get_Contents(cdrTextFrames.cdrNativeText)}";
                        }


                        UpdateLog($"({completedShirt++} Of {totalShirts}) Placing new Group.");
                    }
                    sourceShape.Delete();
                }

                CenterAndZoom();

                SortByName(app);

                // Ends the command group opened at the start, so all placing can be undone as one
                // step; on an exception the catch below ends both.
                app.ActiveDocument.EndCommandGroup();

                app.Optimization = false;
                app.Refresh();

                CurrentStep = ManagementStep.Step06_VDMApplied;

                // Both events are raised on this worker thread, so their handlers must marshal any
                // control access themselves.
                if (VDMFinishedSucessfully != null) VDMFinishedSucessfully.Invoke(this, EventArgs.Empty);
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                // The command group and optimization are ended here as well, so CorelDRAW
                // refreshes again after a failed placing.
                app.ActiveDocument.EndCommandGroup();
                app.Optimization = false;
                UpdateLog(Classes.General.ExceptionReader.GetExceptionMessage(ex, "Applying VDM on Shirts"));
                CurrentStep = ManagementStep.Step05_Loaded;
                if (StepChanged != null) StepChanged.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                // Runs on success and failure: it records the end time and gives back the progress
                // bar, the buttons, the rows panel and the stop button.
                tmr.NestingEndTime = DateTime.Now;
                UpdateLog(tmr.GetNestingTime());
                if (pbrProgress.InvokeRequired)
                {
                    pbrProgress.Invoke(new MethodInvoker(delegate
                    {
                        pbrProgress.Visible = false;
                    }));
                }
                if (flpButtons.InvokeRequired)
                {
                    flpButtons.Invoke(new MethodInvoker(delegate
                    {
                        flpButtons.Enabled = true;
                    }));
                }
                if (flpShirtsData.InvokeRequired)
                {
                    flpShirtsData.Invoke(new MethodInvoker(delegate
                    {
                        flpShirtsData.Enabled = true;
                    }));
                }
                IsWorking = false;
            }
        }
    }
}
