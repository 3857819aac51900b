/*
 * Drives the tab workflows of the main form (grading, variable data, media nesting, export and hot
 * folder) from their buttons. The form holds one session object per workflow in the fields
 * grading, mgr, nest, export and hot. An Initialize method replaces that object with a new one and
 * hands it the tab's labels, progress bars, panels and the shared log box, which the session then
 * updates. Handlers check that the object exists and what its CurrentStep is before calling into
 * it. Hand-offs pass one workflow's output file on as the next one's input: graded file to
 * variable data, variable data output to nesting or export, nested file to export, and export
 * folder to the hot folder. Each hand-off switches tab, sets that tab's labels, rebuilds the
 * session and clicks the tab's process button with PerformClick.
 */
#pragma warning disable CA1416
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Clipper2Lib;
using Corel.Interop.VGCore;
using AlsaTec.Classes;
using AlsaTec.Classes.Excel;
using AlsaTec.Classes.Export;
using AlsaTec.Classes.Grading;
using AlsaTec.Classes.HotFolderManager;
using AlsaTec.Classes.License;
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using AlsaTec.Classes.VDP;
using AlsaTec.Forms.Nesting;
using AlsaTec.Forms.VDP;

namespace AlsaTec.Forms.General
{
    public partial class main_frmMain : Form
    {
        #region Grading
        /// <summary>
        /// Starts a grading project from a chosen file. A cancelled dialog leaves the current
        /// session untouched. Otherwise InitializeGrading must run before LoadGradingData, because
        /// loading goes through the new manager it creates.
        /// </summary>
        private void Grading_btnNewProject_Click( object sender, EventArgs e )
        {
            OpenFileDialog Ofd = new OpenFileDialog();
            Ofd.Filter = "CDR File|*.cdr";
            if (Ofd.ShowDialog() == DialogResult.OK)
            {
                InitializeGrading( Ofd.FileName );
                grading.LoadGradingData();
            }
        }
        /// <summary>
        /// Rebuilds the session on the same InputCDRFile and loads it again. The old manager and
        /// its progress are dropped. A null grading is refused before the prompt is shown.
        /// </summary>
        private void Grading_btnReloadFile_Click( object sender, EventArgs e )
        {
            if (grading == null)
            {
                MessageBox.Show( "You must start a New Grading Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            DialogResult res = MessageBox.Show( "Do you want to Load File Again? All changes will be lost.", "Confirm Again", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
            if (res == DialogResult.Yes)
            {
                InitializeGrading( grading.InputCDRFile );
                grading.LoadGradingData();
            }
        }
        private void Grading_btnApplyGrading_Click( object sender, EventArgs e )
        {
            // A null session and the Step01_NotLoaded step get the same refusal. Step02_Loaded
            // runs the grading. Any later step gets the already-applied message below.
            if (grading == null || grading.CurrentStep == CurrentGradingStep.Step01_NotLoaded)
            {
                MessageBox.Show( "File Not Loaded yet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Grading works on the loaded shapes in place, so it runs once per load.
            if (grading.CurrentStep == CurrentGradingStep.Step02_Loaded)
            {
                grading.StartManualGradingOnData();
            }
            else
            {
                MessageBox.Show( "Grading already applied. You must reload the file to grade it again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void Grading_btnGotoVDP_Click( object sender, EventArgs e )
        {
            // Only Step04_FileSaved may hand off, so a grading that was applied but not yet saved
            // is refused here.
            if (grading == null || grading.CurrentStep != CurrentGradingStep.Step04_FileSaved)
            {
                MessageBox.Show( "You must apply grading before going to Variable Data", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            DialogResult res = MessageBox.Show( "Are you sure to take Graded CDR File for Variable Data?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
            if (res == DialogResult.Yes)
            {
                // The graded file becomes the input of a new VDP project, set up as BtnAddProject_Click does.
                this.ChangeTabIndex( 1 );
                // No order ID and no spreadsheet are given here. The Load click below therefore
                // asks whether to go on without Excel data, because ExcelLabelData stays null on
                // the new CDRManager.
                ResetForm( false, true, true, true, true );
                mgr = new CDRManager();
                mgr.ScaleFactor = SettingsManager.Current.ScaleFactor;
                variable_llblCDRFile.Text = mgr.InputCDRFile = grading.OutputCDRFile;
                // The VDP output name comes from frmNewProject.GetOutputFileName applied to the
                // graded file, which now serves as the input.
                variable_llblOuputCDRFile.Text = mgr.OutputCDRFile = frmNewProject.GetOutputFileName( grading.OutputCDRFile );
                InitializeCDRManager( grading.OutputCDRFile, "" );
                variable_btnLoad.PerformClick();
            }
        }
        /// <summary>
        /// Builds a fresh grading session on the input file, handed the Grading tab's controls.
        /// </summary>
        private void InitializeGrading( string inputCDRFile )
        {
            // The labels are written after the reset, so the new input file name stays on screen.
            ResetForm( true, false, false, false, false );
            grading = new GradingManager();
            // The output label is read from grading.OutputCDRFile only after InputCDRFile has been
            // assigned.
            grading_llblInputCDRFile.Text = grading.InputCDRFile = inputCDRFile;
            grading_llblOutputFile.Text = grading.OutputCDRFile;
            // The step label is written directly because the manager is given the label only on
            // the next line.
            main_lblCurrentStep.Text = CurrentGradingStep.Step01_NotLoaded.ToString();
            grading.lblCurrentStep = main_lblCurrentStep;
            grading.CurrentStep = CurrentGradingStep.Step01_NotLoaded;
            grading.CanvasWidth = SettingsManager.Current.CanvasWidth;
            grading.CanvasHeight = SettingsManager.Current.CanvasHeight;
            grading.rtbLog = this.main_rtbLog;
            grading.btnStopWork = this.main_btnStopWork;
            grading.pbrProgress = this.grading_pbrProgress;
            grading.grading_pnlMain = this.grading_pnlMain;
            grading.grading_flpPanels = this.grading_flpPanels;
            grading.grading_btnApplyGrading = this.grading_btnApplyGrading;
            // Each new manager gets its own subscription. The handler runs for whichever manager
            // raises the event, which it takes from sender.
            grading.AutoLoadingFormRequired += Grading_AutoLoadingFormRequired;
        }
        /// <summary>
        /// sender is cast to GradingManager, so this handler must be subscribed only to
        /// GradingManager.AutoLoadingFormRequired.
        /// </summary>
        private void Grading_AutoLoadingFormRequired( object sender, EventArgs e )
        {
            // Raised on the loading thread; the sizes dialog opens on the UI thread once loading ends.
            this.BeginInvoke( new MethodInvoker( ((GradingManager)sender).LoadSizingForm ) );
        }
        #endregion
        #region Variable Data, Media Nesting and Export
        #region Variable Data and general buttons
        private void BtnChangeExcelFile_Click( object sender, EventArgs e )
        {
            // The selector form opens only if ChangeExcelData calls this delegate. A cancelled
            // dialog yields null, which leaves the project's data as it was.
            ChangeExcelData( () =>
            {
                frmExcelFileSelector exFrm = new frmExcelFileSelector();
                return exFrm.ShowDialog() == DialogResult.OK ? exFrm.SourceExcelData : null;
            } );
        }
        /// <summary>
        /// Takes the spreadsheet data that newData gives (null when there is none) by the project
        /// step; newData runs only where the step allows a change.
        /// </summary>
        private void ChangeExcelData( Func<ExcelData> newData )
        {
            // Every branch below needs a project, and BtnReloadExcelData depends on this check
            // when mgr is null.
            if (mgr == null)
            {
                MessageBox.Show( "You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            // Before anything is loaded, the new spreadsheet is only stored and shown. It is used
            // later when the file is loaded.
            if (mgr.CurrentStep == ManagementStep.Step00_NotStarted)
            {
                ExcelData excel = newData();

                if (excel != null)
                {
                    mgr.ExcelLabelData = excel;
                    variable_llblExcelFile.Text = excel.FilePath;
                    variable_lblExcelFileInfo.Text = mgr.ExcelLabelData.GetSelectedDataInfo();
                }
            }
            else if (mgr.CurrentStep == ManagementStep.Step05_Loaded)
            {
                ExcelData excel = newData();

                if (excel != null)
                {
                    mgr.ExcelLabelData = excel;
                    variable_llblExcelFile.Text = excel.FilePath;
                    variable_lblExcelFileInfo.Text = mgr.ExcelLabelData.GetSelectedDataInfo();
                    mgr.LoadVDMData();
                }

            }
            else if (mgr.CurrentStep == ManagementStep.Step06_VDMApplied)
            {
                DialogResult res1 = MessageBox.Show( "You cannot change Excel file after VDP has been applied. Do you want to load the current Project from start with new Excel File?", "Confirm Reloading Project", MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
                if (res1 == DialogResult.Yes)
                {
                    ExcelData excel = newData();

                    if (excel != null)
                    {
                        mgr.ExcelLabelData = excel;
                        variable_llblExcelFile.Text = excel.FilePath;
                        variable_lblExcelFileInfo.Text = mgr.ExcelLabelData.GetSelectedDataInfo();
                        mgr.LoadCDRFile();
                    }
                }
            }
            else
            { MessageBox.Show( "You cannot change Excel File after creating variations. You must reload original file or create new Project.", "Can't Change Exce File", MessageBoxButtons.OK, MessageBoxIcon.Error ); }
        }
        private void Mgr_VDMFinishedSucessfully( object sender, EventArgs e )
        {
            // The event is acted on only while the step is Step06_VDMApplied. If it arrives at any
            // other step, nothing is saved.
            if (mgr.CurrentStep == ManagementStep.Step06_VDMApplied)
            {
                // Save Processed File
                mgr.SaveFile();
            }
        }
        private void BtnTutorial_Click( object sender, EventArgs e )
        {
            frmInfo frm = new frmInfo();
            // The flag is saved before the dialog opens, so the tutorial counts as shown even if
            // the dialog is closed at once.
            SettingsManager.Current.IsTutorialShown = true;
            SettingsManager.Save();
            frm.ShowDialog();
        }
        private void BtnResetAll_Click( object sender, EventArgs e )
        {
            DialogResult res = MessageBox.Show( "Are you sure to Reset Form? all unsaved Progress will be lost", "Confirm Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Error );
            if (res == DialogResult.Yes)
            {
                // All five ResetForm flags are true here, unlike every other call in this form.
                ResetForm( true, true, true, true, true );
            }
        }
        private void BtnGotoExport_Click( object sender, EventArgs e )
        {
            // With no project, the click does nothing and shows no message.
            if (mgr != null)
            {
                // Only Step08_FileSaved may hand off, since export reads mgr.OutputCDRFile from
                // disk.
                if (mgr.CurrentStep == ManagementStep.Step08_FileSaved)
                {
                    DialogResult res = MessageBox.Show( "Are you sure to take Output CDR File for Media Exporting?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                    if (res == DialogResult.Yes)
                    {
                        this.ChangeTabIndex( 3 );
                        export_llblInputCDRFile.Text = mgr.OutputCDRFile;
                        // OpenFileDialog is used as a folder picker. CheckFileExists is false, so
                        // the placeholder name "Select Folder" is accepted, and the folder is
                        // taken from the returned path. For example, accepting inside C:\Out gives
                        // C:\Out\Select Folder, and Path.GetDirectoryName turns that into C:\Out.
                        using (OpenFileDialog fbd = new OpenFileDialog())
                        {
                            fbd.Title = "Select a folder";
                            fbd.Filter = "Folders|*.*";
                            fbd.CheckFileExists = false;
                            fbd.CheckPathExists = true;
                            fbd.FileName = "Select Folder";

                            if (fbd.ShowDialog() == DialogResult.OK)
                            {
                                string folderName = Path.GetDirectoryName( fbd.FileName );

                                export_llblOutputFolder.Text = folderName;
                                // A null input makes InitalizeExporting keep the label just set to
                                // mgr.OutputCDRFile. The process click then loads that file into
                                // the new session.
                                InitalizeExporting( null, true );
                                export.IsDirectExport = true;
                                export_btnProcessFile.PerformClick();
                            }
                            else
                            {
                                MessageBox.Show( "Cannot Initalize Exporting. You must select a Output Folder", "Error Initalizating", MessageBoxButtons.OK, MessageBoxIcon.Information );
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show( "You must create variations before going to Media Export", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }
        private void BtnReloadExcelData_Click( object sender, EventArgs e )
        {
            // When mgr is null the check short-circuits, and ChangeExcelData then shows its own
            // no-project message.
            if (mgr != null && mgr.ExcelLabelData == null)
            {
                MessageBox.Show( "No Excel File in this Project. Use Change Excel File to choose one.", "Excel File not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // The project's workbook is read again from disk, with the same sheet and team.
            ChangeExcelData( () =>
            {
                // The delegate runs only where ChangeExcelData allows a change. It returns null,
                // leaving the data unchanged, when no sheet names are read or when no data ends up
                // selected for the stored sheet and team indexes.
                ExcelData excel = new ExcelData( mgr.ExcelLabelData.FilePath );
                excel.LoadAllSheetNames();
                if (excel.SheetNames == null) return null;
                excel.LoadAllTeams( mgr.ExcelLabelData.SelectedSheetIndex );
                excel.LoadExcelData( mgr.ExcelLabelData.SelectedTeamIndex );
                return excel.IsDataSelected ? excel : null;
            } );
        }
        private void BtnProfile_Click( object sender, EventArgs e )
        {
            frmProfile pfrm = new frmProfile( args );
            pfrm.ShowDialog();
        }
        /// <summary>
        /// Guards against a missing project or a running job, asks about a missing spreadsheet, and
        /// then loads or reloads by step.
        /// </summary>
        private void BtnLoad_Click( object sender, EventArgs e )
        {
            if (mgr == null)
            {
                MessageBox.Show( "You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            if (!mgr.IsWorking)
            {
                if (mgr.ExcelLabelData == null)
                {
                    // Answering No stops the load. Answering Yes carries on with ExcelLabelData
                    // still null.
                    DialogResult res = MessageBox.Show( "No Excel File Loaded.\nDo you want to proceed without Excel Sheet?", "Confirm Proceeding", MessageBoxButtons.YesNo );
                    if (res == DialogResult.No)
                    {
                        return;
                    }
                }
                if (mgr.CurrentStep == ManagementStep.Step00_NotStarted)
                {
                    mgr.LoadCDRFile();
                }
                else if (mgr.CurrentStep == ManagementStep.Step05_Loaded)
                {
                    DialogResult res = MessageBox.Show( "File Already loaded. Do you want to Load File Again?", "Confirm Again", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
                    if (res == DialogResult.Yes)
                    {
                        ClearPreviouslyLoadFileData();
                        variable_llblOuputCDRFile.Text = mgr.OutputCDRFile = frmNewProject.GetOutputFileName( mgr.InputCDRFile );

                        mgr.LoadCDRFile();
                    }
                }
                else
                {
                    DialogResult res = MessageBox.Show( "File Already Processed. Do you want to Load File Again?", "Confirm Again", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
                    if (res == DialogResult.Yes)
                    {
                        ClearPreviouslyLoadFileData();
                        variable_llblOuputCDRFile.Text = mgr.OutputCDRFile = frmNewProject.GetOutputFileName( mgr.InputCDRFile );
                        mgr.LoadCDRFile();
                    }
                }
            }
            else
            {
                MessageBox.Show( "Contoso Apparel is already processing a File. Please wait...", "Under Processing", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void BtnSaveData_Click( object sender, EventArgs e )
        {
            // SaveFile is called at whatever step the project is in. Only the null project is
            // refused here.
            if (mgr == null)
            {
                MessageBox.Show( "You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            mgr.SaveFile();
        }
        private void BtnAddProject_Click( object sender, System.EventArgs e )
        {
            try
            {
                frmNewProject frm = new frmNewProject();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The reset runs only after the dialog returns OK. Cancelling the new-project
                    // dialog keeps the current project.
                    ResetForm( false, true, true, true, true );

                    // The form is disabled while the new manager is configured, and enabled again
                    // just before the load click. A disabled form would not act on PerformClick.
                    this.Enabled = false;
                    this.Show();

                    mgr = new CDRManager();
                    mgr.ScaleFactor = SettingsManager.Current.ScaleFactor;
                    variable_llblCDRFile.Text = mgr.InputCDRFile = frm.InputCDRPath;
                    variable_llblOuputCDRFile.Text = mgr.OutputCDRFile = frm.OutputFilePath;
                    mgr.OrderID = frm.OrderID;

                    // frm._Excel may be null. In that case the Load click below asks whether to
                    // proceed without a spreadsheet.
                    if (frm._Excel != null)
                    {
                        mgr.ExcelLabelData = frm._Excel;
                        variable_llblExcelFile.Text = mgr.ExcelLabelData.FilePath;
                        variable_lblExcelFileInfo.Text = mgr.ExcelLabelData.GetSelectedDataInfo();
                    }
                    InitializeCDRManager( frm.InputCDRPath, frm.OrderID );
                    this.Enabled = true;
                    variable_btnLoad.PerformClick();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( "Error Adding Project\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void LlblCDRFile_Click( object sender, EventArgs e )
        {
            // sender is cast to LinkLabel, so this handler must be attached only to LinkLabel
            // controls.
            OpenWithDefaultProgram( (LinkLabel)sender );
        }
        private void BtnChangeInputCDR_Click( object sender, EventArgs e )
        {
            if (mgr == null)
            {
                MessageBox.Show( "You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            using (OpenFileDialog Ofd = new OpenFileDialog { Filter = "CDR File|*.cdr" })
            {
                // A cancelled dialog leaves the input, the output name and the session unchanged.
                if (Ofd.ShowDialog() != DialogResult.OK) return;
                variable_llblCDRFile.Text = mgr.InputCDRFile = Ofd.FileName;
                // The output name is derived again from the new input, so the output label never
                // keeps the old file's name.
                variable_llblOuputCDRFile.Text = mgr.OutputCDRFile = frmNewProject.GetOutputFileName( mgr.InputCDRFile );
                // Loaded through the Load button, so its checks apply.
                variable_btnLoad.PerformClick();
            }
        }

        private void BtnGotoMediaFItting_Click( object sender, EventArgs e )
        {
            // With no project, the click does nothing and shows no message.
            if (mgr != null)
            {
                if (mgr.CurrentStep == ManagementStep.Step08_FileSaved)
                {
                    DialogResult res = MessageBox.Show( "Are you sure to take Output CDR File for Media Nesting?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                    if (res == DialogResult.Yes)
                    {
                        this.ChangeTabIndex( 2 );
                        // The input label must be set before InitializeNesting, which reads
                        // nest.InputCDRFile from this label.
                        Nesting_lblNestingInput.Text = this.variable_llblOuputCDRFile.Text;
                        InitializeNesting();
                        // After initialization, the output label is refreshed from the new
                        // session's TempFilePath.
                        Nesting_lblNestingOutput.Text = nest.TempFilePath;
                        nesting_btnProcessCDRFile.PerformClick();
                    }
                }
                else
                {
                    MessageBox.Show( "You must create variations before going to Media Nesting", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }
        private void BtnCorelInfo_Click( object sender, EventArgs e )
        {
            try
            {
                // Two independent checks: the version message appears only for a non-null
                // CIV_Version, and the folder opens only when the configured path is not empty.
                // Any exception, such as an invalid path, is shown as a message instead of
                // propagating.
                if (CIV_Version != null)
                {
                    MessageBox.Show( "Assembly Details: V." + CIV_Version );
                }
                if (SettingsManager.Current.CorelFolderPath != "")
                {
                    Process.Start( SettingsManager.Current.CorelFolderPath );
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message );
            }
        }
        private void BtnApplyNesting_Click( object sender, EventArgs e )
        {
            if (mgr == null)
            {
                MessageBox.Show( "You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            // The step checks run only when no job is running. Steps not named below, for example
            // Step06_VDMApplied, fall through without a message.
            if (!mgr.IsWorking)
            {
                if (mgr.CurrentStep == ManagementStep.Step05_Loaded)
                {
                    // ApplyVDM starts only when every shirt is mapped. Otherwise it is refused
                    // with an error and nothing runs.
                    if (mgr.IsAllShirtsMappedForNesting)
                    {
                        mgr.ApplyVDM();
                    }
                    else
                    {
                        MessageBox.Show( "All Data must be mapped before applying Nesting", "Data Not Mapped", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return;
                    }
                }
                else if (mgr.CurrentStep == ManagementStep.Step08_FileSaved)
                {
                    // A saved project gets only a log entry, not a dialog.
                    mgr.UpdateLog( "File already saved. You must start Processing from start to Perform Copying." );
                    return;
                }
                else if (mgr.CurrentStep == ManagementStep.Step00_NotStarted)
                {
                    MessageBox.Show( "File Not Loaded yet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    return;
                }
            }
            else
            {
                MessageBox.Show( "Contoso Apparel is already processing a File. Please wait...", "Under Processing", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        #endregion
        #region Media Nesting and Export

        private void Nesting_btnApplyChanges_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Start New Nesting Project to Generate Output File", "Media Nesting not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            // Saving is refused only at Step00_NotStarted and Step02_Loaded. Every other step
            // reaches the save prompt.
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted || nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                MessageBox.Show( "Media Nesting File not Loaded. Load Data for Media Nesting first", "Media Nesting not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            DialogResult res = MessageBox.Show( "Are you sure to save CDR File? You wont be able to generate JPG or PDF output after saving CDR File. Click Yes to Save, Click No to Cancel", "Confirm File Saving", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
            if (res == DialogResult.Yes)
            {
                nest.SaveOutputFile();
                MessageBox.Show( "Output File generated at:\n" + nest.TempFilePath, "File Created", MessageBoxButtons.OK, MessageBoxIcon.Information );
                // After saving, the path is shown and then its containing directory is opened.
                Classes.CorelDraw.CorelDrawPathFinder.OpenFileDirectory( nest.TempFilePath );
            }
        }
        private void Nesting_btnPerformMediaNesting_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Nesting starts only from Step02_Loaded. Any later step returns without a message.
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.StartMediaNesting();
            }
        }
        private void Export_btnGenerateJPG_Click( object sender, EventArgs e )
        {
            if (export == null)
            {
                MessageBox.Show( "Start New Export Project to Generate Output File", "File not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (export.CurrentStep == CurrentExportingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Export File not Loaded. Load Data for Media Nesting first", "File not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // JPG goes through SaveOutputAsJPG rather than SaveOutput. It has the same DPI gate as
            // GenerateExport.
            if (export.UnderDPILimit)
            {
                export.SaveOutputAsJPG();
                return;
            }
            else
            {
                MessageBox.Show( "You must solve DPI Limit before exporting file(s).", "Values Exceeding DPI Limit", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void Export_btnGeneratePdf_Click( object sender, EventArgs e )
        {
            GenerateExport( cdrFilter.cdrPDF );
        }
        private void Export_btnGenerateEps_Click( object sender, EventArgs e )
        {
            GenerateExport( cdrFilter.cdrEPS );
        }
        private void Export_btnGenerateTiff_Click( object sender, EventArgs e )
        {
            GenerateExport( cdrFilter.cdrTIFF );
        }
        private void Export_btnPerformExporting_Click( object sender, EventArgs e )
        {
            // One click exports all four formats through the same checks.
            GenerateExport( cdrFilter.cdrJPEG, cdrFilter.cdrPDF, cdrFilter.cdrEPS, cdrFilter.cdrTIFF );
        }
        /// <summary>
        /// The checks of the JPG button, then the export in the given formats.
        /// </summary>
        private void GenerateExport( params cdrFilter[] filters )
        {
            // A missing session and an unloaded one get one shared message. The DPI check comes
            // second, so it is read only from a session that exists.
            if (export == null || export.CurrentStep == CurrentExportingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Export File not Loaded. Process the File first", "File not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (!export.UnderDPILimit)
            {
                MessageBox.Show( "You must solve DPI Limit before exporting file(s).", "Values Exceeding DPI Limit", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            export.SaveOutput( filters );
        }
        private void Export_btnAllowedInfo_Click( object sender, EventArgs e )
        {
            // Without a processed file, only the fixed pixel limit clsExport.MaxImagePixels is
            // shown.
            if (export == null || export.CurrentStep == CurrentExportingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Images can be at most " + clsExport.MaxImagePixels + " pixels a side. Process a File to see its DPI Limit.", "DPI Limit", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            // LargestSide is formatted with 0.##, so 12 shows as 12 and 12.5 as 12.5. The icon
            // becomes a warning when the session is over the DPI limit.
            MessageBox.Show( $"Images can be at most {clsExport.MaxImagePixels} pixels a side. The largest shape is {export.LargestSide:0.##} in, so the highest Resolution allowed is {export.MaxAllowedDPI} DPI (now {export.Resolution} DPI).", "DPI Limit", MessageBoxButtons.OK, export.UnderDPILimit ? MessageBoxIcon.Information : MessageBoxIcon.Warning );
        }
        private void Export_btnProcessFile_Click( object sender, EventArgs e )
        {
            // Both a null session and a missing input file on disk are refused before any step
            // check.
            if (export == null || !File.Exists( export.InputCDRFile ))
            {
                MessageBox.Show( "No file selected for Exporting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (export.CurrentStep != CurrentExportingStep.Step00_NotStarted)
            {
                if (MessageBox.Show( "File has already been loaded. Do you want to Reset and Process it again?", "Confirm Again", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes)
                    return;
                // A repeat load rebuilds the session but keeps its IsDirectExport flag. The old
                // session is dropped before LoadExportData runs on the new one.
                InitalizeExporting( null, export.IsDirectExport );
            }
            export.LoadExportData();
        }
        private void Export_btnChangeCDRFile_Click( object sender, EventArgs e )
        {
            using (OpenFileDialog Ofd = new OpenFileDialog { Filter = "CDR File|*.cdr" })
            {
                if (Ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file replaces the input. The output folder is kept through its
                    // label, and the session is no longer marked as a direct export.
                    InitalizeExporting( Ofd.FileName, false );
                }
            }
        }
        private void Export_btnChangeOutputFolder_Click( object sender, EventArgs e )
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    export_llblOutputFolder.Text = fbd.SelectedPath;
                    // With a session present, the live object gets the new folder too, so no
                    // rebuild is needed. Without one, only the label holds it until
                    // InitalizeExporting reads it.
                    if (export != null)
                        export.OutputFolder = fbd.SelectedPath;
                }
            }
        }
        private void Export_btnGenerateBill_Click( object sender, EventArgs e )
        {
            // The bill needs a loaded session and an output folder that exists on disk. SaveBill's
            // return value is shown as the bill's location.
            if (export == null || export.CurrentStep == CurrentExportingStep.Step00_NotStarted || !Directory.Exists( export.OutputFolder ))
            {
                MessageBox.Show( "Process a File and select an Output Folder before generating the Bill.", "Bill not Generated", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            MessageBox.Show( "Bill generated at:\n" + export.SaveBill(), "Bill Generated", MessageBoxButtons.OK, MessageBoxIcon.Information );
        }
        private void Export_btnGotoHotFolder_Click( object sender, EventArgs e )
        {
            // Only the label is checked, so this works even when no export session exists.
            if (!Directory.Exists( export_llblOutputFolder.Text ))
            {
                MessageBox.Show( "Select an Output Folder first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // The exported files become the hot folder's input.
            hot_llblSourceFolderPath.Text = export_llblOutputFolder.Text;
            // The hot folder manager is not built here. Hot_btnAnalyzeData_Click rebuilds it from
            // this label.
            this.ChangeTabIndex( 4 );
        }
        private void Nesting_btnProcessCDRFile_Click( object sender, EventArgs e )
        {
            string _testingpath = @"D:\Project Raw Data\Order Management\Corel Draw\Testing Files\Nesting Samples\n_input_10_2_4.cdr";
            if (Nesting_lblNestingInput.Text == "None" && File.Exists( _testingpath ))
            {
                Nesting_lblNestingInput.Text = _testingpath;
                InitializeNesting();
                Nesting_lblNestingOutput.Text = nest.TempFilePath;
            }
            // A null nest here means no input was ever initialized, so there is nothing to load.
            if (nest == null)
            {
                MessageBox.Show( "No file selected for Nesting. Can't Apply Nesting", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                nest.LoadNestingData();
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                DialogResult res = MessageBox.Show( "Data has already been loaded. Do you want to Reset and Process data again?.", "Data Not Loaded", MessageBoxButtons.YesNo, MessageBoxIcon.Error );

                if (res == DialogResult.Yes)
                {
                    InitializeNesting();
                    nest.LoadNestingData();
                }
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied || nest.CurrentStep == CurrentNestingStep.Step04_FileSaved)
            {
                DialogResult res = MessageBox.Show( "Cannot Process Data. Media Nesting has already been applied. Do you want to Reset and Process data again?", "Data Not Loaded", MessageBoxButtons.YesNo, MessageBoxIcon.Error );

                if (res == DialogResult.Yes)
                {
                    InitializeNesting();
                    nest.LoadNestingData();
                }
            }
        }
        /// <summary>
        /// Same guards and action as Nesting_btnPerformMediaNesting_Click: StartMediaNesting runs
        /// only at Step02_Loaded.
        /// </summary>
        private void Nesting_btnPerformCombineMediaNesting_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.StartMediaNesting();
            }
        }
        private void Nesting_btnAll_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Combining needs Step02_Loaded. The applied and saved steps get a refusal, and any
            // other step returns silently.
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.CombineAllNestingPanels();
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step04_FileSaved || nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied)
            {
                MessageBox.Show( "Cannot Reset Data. Media Nesting has already been applied.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void Nesting_btnManageProfiles_Click( object sender, EventArgs e )
        {
            frmManageNestingProfile frm = new frmManageNestingProfile();
            // Profiles are reloaded after the dialog closes, so edits made there reach
            // ProfilesData. The live session is then pointed at the selected profile again.
            frm.ShowDialog();
            LoadNestingProfiles();
            if (nest != null)
            {
                nest.SelectedProfile = ProfilesData[SettingsManager.Current.SelectedNestingProfile];
            }
        }
        private void Nesting_btnBulkRotationSet_Click( object sender, EventArgs e )
        {
            // Rotations can be set only on loaded items, meaning Step02_Loaded. Both a null
            // session and any other step are refused.
            if (nest == null || nest.CurrentStep != CurrentNestingStep.Step02_Loaded)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to set Rotations", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            using (frmBulkRotation frm = new frmBulkRotation())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Each checked box gives one angle from its text, with the trailing degree
                    // sign trimmed. For example, a box whose Text is 90° yields 90. With no box
                    // checked, an empty list is passed on.
                    var angles = new[] { frm.cbxAngle0, frm.cbxAngle90, frm.cbxAngle180, frm.cbxAngle270 }.Where( c => c.Checked ).Select( c => int.Parse( c.Text.TrimEnd( '°' ) ) ).ToList();
                    // Every control in the panel is cast to NestingItemViewer, so the panel must
                    // contain only item viewers.
                    foreach (User_Controls.NestingItemViewer v in nesting_flpMediaNestingItems.Controls)
                    {
                        v.SetNesting( frm.NestingType, angles );
                    }
                }
            }
        }
        private void InitializeNesting()
        {
            ResetForm( false, false, false, true, true );
            nest = new clsNesting();
            // Panel points are carried over only when a variable data project exists and has them.
            // A session started from a chosen file gets none.
            if (mgr != null && mgr.ExistingPanelPoints != null)
            {
                nest.ExistingPointsData = mgr.ExistingPanelPoints;
            }
            // The input comes from the input label, so callers must set that label before calling
            // here.
            nest.InputCDRFile = this.Nesting_lblNestingInput.Text;
            Nesting_lblNestingOutput.Text = nest.TempFilePath;
            // The old item viewers are removed, so the panel shows only this session's items.
            nesting_flpMediaNestingItems.Controls.Clear();
            main_lblCurrentStep.Text = CurrentNestingStep.Step01_NotLoaded.ToString();
            nest.lblCurrentStep = main_lblCurrentStep;
            nest.CurrentStep = CurrentNestingStep.Step01_NotLoaded;
            nest.CanvasWidth = SettingsManager.Current.CanvasWidth;
            nest.CanvasHeight = SettingsManager.Current.CanvasHeight;
            nest.nesting_flpMediaNestingItems = this.nesting_flpMediaNestingItems;
            nest.rtbLog = this.main_rtbLog;
            nest.btnStopWork = this.main_btnStopWork;
            nest.pbrProgress = this.nesting_pbrProgress;
            nest.nesting_pnlMain = this.nesting_pnlMain;
            // ProfilesData is indexed with the saved selection. LoadNestingProfiles must have
            // filled ProfilesData before this runs.
            nest.SelectedProfile = ProfilesData[SettingsManager.Current.SelectedNestingProfile];
        }
        /// <summary>
        /// Builds a fresh export session from the export tab's input file and output folder.
        /// </summary>
        private void InitalizeExporting( string inputCDRFile, bool isDirectExport )
        {
            // A null input keeps the file that the label already names, as the hand-offs set it;
            // the reset clears both labels, so they are put back.
            string input = inputCDRFile ?? export_llblInputCDRFile.Text, output = export_llblOutputFolder.Text;
            // Only the fourth reset flag is true here, whereas InitializeNesting also passes true
            // for the fifth.
            ResetForm( false, false, false, true, false );
            export_llblInputCDRFile.Text = input;
            export_llblOutputFolder.Text = output;
            // The session is given the export tab's controls. Resolution, totals and previews are
            // shown and read through these controls.
            export = new clsExport
            {
                InputCDRFile = input,
                OutputFolder = output,
                IsDirectExport = isDirectExport,
                rtbLog = this.main_rtbLog,
                lblCurrentStep = this.main_lblCurrentStep,
                pbrProgress = this.export_pbrProgress,
                export_pnlMain = this.export_pnlMain,
                export_flpPreviewData = this.export_flpPreviewData,
                nudExportResolution = this.export_nudExportResolution,
                btnNumberOfFiles = this.export_btnNumberOfFiles,
                txtTotalWidth = this.export_txtTotalWidth,
                btnTotalLength = this.export_btnTotalLength,
                btnTotalMediaUsage = this.export_btnTotalMediaUsage,
                btnTotalSquareFeet = this.export_btnTotalSquareFeet,
            };
            // The square-feet total is reset to 0 because nothing has been loaded into the new
            // session yet.
            export_btnTotalSquareFeet.Text = "0";
            main_lblCurrentStep.Text = CurrentExportingStep.Step01_NotLoaded.ToString();
        }
        private void Nesting_btnChangeCDRFile_Click( object sender, EventArgs e )
        {
            OpenFileDialog Ofd = new OpenFileDialog();
            Ofd.Filter = "CDR File|*.cdr";
            if (Ofd.ShowDialog() == DialogResult.OK)
            {
                // The label is set after this reset, and InitializeNesting then builds the session
                // from it. A cancelled dialog leaves everything as it was.
                ResetForm( false, false, false, true, true );
                Nesting_lblNestingInput.Text = Ofd.FileName;
                InitializeNesting();
                Nesting_lblNestingOutput.Text = nest.TempFilePath;
            }
            Ofd.Dispose();
        }
        private void BtnResetGroups_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Rebuilding the item viewers is allowed only at Step02_Loaded, before any nesting has
            // been applied.
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.LoadNestingItemViewers();
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied || nest.CurrentStep == CurrentNestingStep.Step04_FileSaved)
            {
                MessageBox.Show( "Cannot Reset Data. Media Nesting has already been applied.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void Nesting_btnCombineSimilar_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Same step rule as the other combine actions: only Step02_Loaded runs
            // CombineNestingItemViewers.
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.CombineNestingItemViewers();
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step04_FileSaved || nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied)
            {
                MessageBox.Show( "Cannot Reset Data. Media Nesting has already been applied.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void Nesting_btnCombineSameSize_Click( object sender, EventArgs e )
        {
            if (nest == null)
            {
                MessageBox.Show( "Media Nesting not Initialized.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            if (nest.CurrentStep == CurrentNestingStep.Step00_NotStarted)
            {
                MessageBox.Show( "Media Nesting data not Loaded. Load Media Nesting Data to Perform Nesting", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            // Only Step02_Loaded runs the same-size combine. The applied and saved steps are
            // refused.
            if (nest.CurrentStep == CurrentNestingStep.Step02_Loaded)
            {
                nest.CombineSameSizeNestingItemViewers();
            }
            else if (nest.CurrentStep == CurrentNestingStep.Step04_FileSaved || nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied)
            {
                MessageBox.Show( "Cannot Reset Data. Media Nesting has already been applied.", "Data Not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        private void LoadNestingProfiles()
        {
            // This replaces the whole collection, so any index into ProfilesData must be read
            // again after this call.
            ProfilesData = clsNestingProfile.LoadProfiles();

        }
        private void Nesting_btnGotoExport_Click( object sender, EventArgs e )
        {
            // With no nesting session, the click does nothing.
            if (nest != null)
            {
                if (nest.CurrentStep == CurrentNestingStep.Step04_FileSaved)
                {
                    DialogResult res = MessageBox.Show( "Do you want to use Output CDR File for Exporting?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                    if (res == DialogResult.Yes)
                    {
                        this.ChangeTabIndex( 3 );
                        // The nested file becomes the export input before the folder prompt. The
                        // same placeholder-name folder picker as the variable data hand-off
                        // follows.
                        export_llblInputCDRFile.Text = nest.TempFilePath;
                        using (OpenFileDialog fbd = new OpenFileDialog())
                        {
                            fbd.Title = "Select a folder";
                            fbd.Filter = "Folders|*.*";
                            fbd.CheckFileExists = false;
                            fbd.CheckPathExists = true;
                            fbd.FileName = "Select Folder";

                            if (fbd.ShowDialog() == DialogResult.OK)
                            {
                                string folderName = Path.GetDirectoryName( fbd.FileName );

                                export_llblOutputFolder.Text = folderName;
                                // Unlike the variable data hand-off, this session is not a direct
                                // export.
                                InitalizeExporting( null, false );
                                export_btnProcessFile.PerformClick();
                            }
                            else
                            {
                                MessageBox.Show( "Cannot Initalize Exporting. You must select a Output Folder", "Error Initalizating", MessageBoxButtons.OK, MessageBoxIcon.Information );
                            }
                        }
                    }
                }
                else if (nest.CurrentStep == CurrentNestingStep.Step03_NestingApplied)
                {
                    DialogResult res = MessageBox.Show( "You must save Output file before going to Exporting. Do you want to Save file then start Exporting?", "Confirm Saving", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                    if (res == DialogResult.Yes)
                    {
                        // Save file then Start exporting

                        nest.SaveOutputFile();
                        MessageBox.Show( "Output File generated at:\n" + nest.TempFilePath, "File Created", MessageBoxButtons.OK, MessageBoxIcon.Information );
                        this.nesting_btnGotoExport.PerformClick();
                    }
                }
                else
                {
                    MessageBox.Show( "You must save Output file before going to Exporting", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }
        #endregion
        #endregion
        #region Hot Folder
        private void Hot_btnChangeSourceFolder_Click( object sender, EventArgs e )
        {
            // A busy copy blocks the change, and so does a cancelled picker, since both give null.
            string folder = HotFolderBusy() ? null : ChooseHotFolderPath( hot_llblSourceFolderPath.Text );
            if (folder == null) return;
            hot_llblSourceFolderPath.Text = folder;
            InitializeHotFolder();
        }
        private void Hot_btnChangeHotFolder_Click( object sender, EventArgs e )
        {
            string folder = HotFolderBusy() ? null : ChooseHotFolderPath( hot_llblHotFolderPath.Text );
            if (folder == null) return;
            hot_llblHotFolderPath.Text = folder;
            // Unlike the source folder, the hot folder path is saved to settings so it is kept
            // between runs.
            SettingsManager.Current.HotFolderPath = folder;
            SettingsManager.Save();
            InitializeHotFolder();
        }
        private void Hot_btnAnalyzeData_Click( object sender, EventArgs e )
        {
            if (HotFolderBusy()) return;
            // The source label may have been set by the export tab's hand-off, so the manager is
            // rebuilt from both labels on every analysis.
            InitializeHotFolder();
            // Step02_Loaded is the only step that allows analysis once LoadFolders has run on both
            // labels.
            if (hot.CurrentStep != CurrentHotFolderStep.Step02_Loaded)
            {
                MessageBox.Show( "Select an existing Source Folder and Hot Folder first", "Folders not Loaded", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            hot.AnalyzeData();
        }
        private void Hot_btnStartCopying_Click( object sender, EventArgs e )
        {
            // Copying needs analyzed data. Once copying has started, further batches go through
            // the next-batch button.
            if (hot == null || hot.CurrentStep != CurrentHotFolderStep.Step03_DataAnalyzed)
            {
                MessageBox.Show( "Analyze Data before Copying", "Data not Analyzed", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            CopyHotFolderBatch();
        }
        private void Hot_btnProcessNextBatch_Click( object sender, EventArgs e )
        {
            // A next batch is accepted only while copying is paused between batches, that is at
            // Step06_CopyingPaused.
            if (hot == null || hot.CurrentStep != CurrentHotFolderStep.Step06_CopyingPaused)
            {
                MessageBox.Show( "No batch is waiting. Start Copying first", "No Pending Batch", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            CopyHotFolderBatch();
        }
        private void CopyHotFolderBatch()
        {
            // The batch size and delay are read again before each batch, so changes made between
            // batches take effect. The decimal control values are cast to int, which truncates:
            // for example, 2.7 becomes 2.
            hot.BatchSize = (int)hot_nudBatchSize.Value;
            hot.Delay = (int)hot_nudDelay.Value;
            hot.CopyNextBatch();
        }
        private bool HotFolderBusy()
        {
            // Only Step04_CopyingStart counts as busy. A null session and every other step,
            // including a paused copy, return false without a message.
            if (hot == null || hot.CurrentStep != CurrentHotFolderStep.Step04_CopyingStart) return false;
            MessageBox.Show( "Files are being copied to the Hot Folder. Please wait...", "Under Processing", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return true;
        }
        private static string ChooseHotFolderPath( string current )
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog opens at the current folder only when it exists. The method returns
                // null on cancel, which callers read as "no change".
                if (Directory.Exists( current )) fbd.SelectedPath = current;
                return fbd.ShowDialog() == DialogResult.OK ? fbd.SelectedPath : null;
            }
        }
        /// <summary>
        /// A new manager on the two folder labels; the old file list is cleared.
        /// </summary>
        private void InitializeHotFolder()
        {
            // The file list and count are cleared before the new manager is made, so nothing from
            // the old session stays on screen.
            hot_flpFiles.Controls.Clear();
            hot_lblTotalFilesInFolder.Text = "0";
            hot = new Classes.HotFolderManager.HotFolderManager
            {
                rtbLog = main_rtbLog,
                lblCurrentStep = main_lblCurrentStep,
                flpFiles = hot_flpFiles,
                lblTotalFilesInFolder = hot_lblTotalFilesInFolder,
                lblGlobalProgress = hot_lblGlobalProgress,
                lblBatchProgress = hot_lblBatchProgress,
                pbrGlobalProgress = hot_pbrGlobalProgress,
                pbrBatchProgress = hot_pbrBatchProgress
            };
            // Both folders are read from the labels here, so any label change takes effect only at
            // the next InitializeHotFolder.
            hot.LoadFolders( hot_llblSourceFolderPath.Text, hot_llblHotFolderPath.Text );
        }
        #endregion
    }
}
#pragma warning restore CA1416
