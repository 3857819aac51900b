/*
 * Runs the main window of a CorelDRAW-driven production tool. Five buttons switch a tab control
 * between grading, variable data, media nesting, export and hot-folder pages. The load handler
 * checks the CorelDRAW connection, shows the version, license days and hardware ID, and starts an
 * hourly license update timer. Work state lives in the nullable fields mgr, grading, nest, export
 * and hot. ResetForm clears any subset of them along with their page's controls, and
 * InitializeCDRManager wires a newly assigned mgr to the form's log, progress and step controls.
 * The colour workflow takes two clicks: BtnUpdateColors_Click builds editable colour rows and
 * parks the mapping rows, then ApplyColor_Click or BtnApplyNoColorChange_Click writes the values
 * back and restores those rows.
 */
using AlsaTec.Classes;
using AlsaTec.Classes.Colors;
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Export;
using AlsaTec.Classes.Fonts;
using AlsaTec.Classes.Grading;
using AlsaTec.Classes.HotFolderManager;
using AlsaTec.Classes.License;
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using AlsaTec.Classes.Themes;
using AlsaTec.Classes.VDP;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    public partial class main_frmMain : Form
    {
        #region Constructor

        /// <summary>
        /// License validation result passed in by the caller. It may be null: FrmMain_Load then
        /// shows no day count and GetHardwareID skips the device call, while Tmr_Elapsed
        /// dereferences it inside a catch-all.
        /// </summary>
        private CompleteValidationArgs args;

        /// <summary>
        /// Read by FrmMain_Load together with the path check to pick one of four CorelDRAW status
        /// texts; being static, it is set from outside the form before loading.
        /// </summary>
        public static bool is_CIV_loaded = false;
        internal static string CIV_Version;
        private clsCustomFontsManager fm;
        private List<clsNestingProfile> ProfilesData;
        /// <summary>
        /// Variable-data project manager. It stays null until a project is created, so
        /// BtnStopWork_Click and BtnUpdateColors_Click check it first, and ResetForm sets it back
        /// to null when the variable-data page is reset.
        /// </summary>
        private CDRManager mgr;
        /// <summary>
        /// Nesting, export, grading and hot-folder state for their pages; ResetForm sets each back
        /// to null with its page's controls.
        /// </summary>
        private clsNesting nest;
        private clsExport export;
        private GradingManager grading;
        private Classes.HotFolderManager.HotFolderManager hot;
        /// <summary>
        /// Captured by CheckForUpdateManually so Tmr_Elapsed can measure how long this process has
        /// been running.
        /// </summary>
        private Process CurrentProcess;
        /// <summary>
        /// Filled by LoadAssemblyVersion from the executable's file version. It stays null if that
        /// fails, in which case the label reads "v.. ".
        /// </summary>
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// Set on the first FormClosing so a re-entrant close returns at once instead of shutting
        /// CorelDRAW down and exiting a second time.
        /// </summary>
        private bool isClosing;

        /// <summary>
        /// Only stores the validation result; all checks that depend on it wait until FrmMain_Load.
        /// </summary>
        public main_frmMain(CompleteValidationArgs e)
        {
            InitializeComponent();
            args = e;
        }

        #endregion

        #region Controls

        /// <summary>
        /// Control fields used by the handlers below. Their prefixes (grading, variable, nesting,
        /// export, hot, plus main for shared ones) match the groups that ResetForm clears together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RichTextBox main_rtbLog;
        private Button main_btnSettings;
        private Button main_btnTutorial;
        private Button main_btnResetAll;
        private ToolTip main_ttMain;
        private Button main_btnCapture;
        private Button main_btnProfile;
        private Button main_btnYoutube;
        private Button main_btnCorelInfo;
        private Button main_btnStopWork;
        private Button main_btnCreateZip;
        private TabPage main_05_tpHotFolder;
        private Panel hot_pnlMain;
        private FlowLayoutPanel hot_flpFiles;
        private Panel hot_pnl01;
        private Label hot_lbl01;
        private Label hot_lblTotalFilesInFolder;
        private Label hot_lblGlobalProgress;
        private Label hot_lblBatchProgress;
        private Button hot_btn03;
        private Button hot_btnStartCopying;
        private NumericUpDown hot_nudDelay;
        private ProgressBar hot_pbrBatchProgress;
        private Button hot_btn04;
        private Button hot_btnProcessNextBatch;
        private NumericUpDown hot_nudBatchSize;
        private Button hot_btnAnalyzeData;
        private Button hot_btnChangeHotFolder;
        private ProgressBar hot_pbrGlobalProgress;
        private LinkLabel hot_llblHotFolderPath;
        private Button hot_btn01;
        private Button hot_btn02;
        private LinkLabel hot_llblSourceFolderPath;
        private Button hot_btnChangeSourceFolder;
        private TabPage main_04_tpExport;
        private Panel export_pnlMain;
        private FlowLayoutPanel export_flpStats;
        private Button export_btn03;
        private Button export_btnNumberOfFiles;
        private Button export_btn04;
        private Button export_btn05;
        private Button export_btnTotalLength;
        private Button export_btn06;
        private Button export_btnTotalMediaUsage;
        private Button export_btn07;
        private Button export_btnTotalSquareFeet;
        private Button export_btnGotoHotFolder;
        private Button export_btnGenerateEps;
        private Button export_btnChangeOutputFolder;
        private ProgressBar export_pbrProgress;
        private Button export_btnGenerateJPG;
        private LinkLabel export_llblOutputFolder;
        private Button export_btnGeneratePdf;
        private Button export_btn02;
        private Button export_btn01;
        private Button export_btnPerformExporting;
        private Button export_btnProcessFile;
        private LinkLabel export_llblInputCDRFile;
        private Button export_btnChangeCDRFile;
        private FlowLayoutPanel export_flpPreviewData;
        private TabPage main_03_tpMediaNesting;
        private ProgressBar nesting_pbrProgress;
        private Panel nesting_pnlMain;
        private Button nesting_btnAll;
        private LinkLabel Nesting_lblNestingOutput;
        private Button nesting_btn02;
        private Button nesting_btnCombineSimilar;
        private Button nesting_btnResetGroups;
        private FlowLayoutPanel nesting_flpButtons01;
        private Button nesting_btnPerformMediaNesting;
        private Button nesting_btnGotoExport;
        private Button nesting_btnPerformCombineMediaNesting;
        private Button nesting_btnApplyChanges;
        private Button nesting_btn01;
        private LinkLabel Nesting_lblNestingInput;
        private Button nesting_btnChangeCDRFile;
        private Button nesting_btnProcessCDRFile;
        private FlowLayoutPanel nesting_flpMediaNestingItems;
        private Button nesting_btnCombineSameSize;
        private TabPage main_02_tpVariableData;
        private Panel variable_pnl01;
        private Button variable_btnGotoExport;
        private Label variable_lblShirtMappingDetail;
        private Label variable_lbl01;
        private Button variable_btnGotoMediaFItting;
        private Button variable_btnApplyNesting;
        private Button variable_btnSaveData;
        private FlowLayoutPanel variable_flpShirtsData;
        private ProgressBar variable_pbrProgress;
        private FlowLayoutPanel variable_flpButtons02;
        private Button variable_btnAddProject;
        private Button variable_btnLoad;
        private Button variable_btnReloadCDRFile;
        private Button variable_btnChangeExcelFile;
        private Button variable_btnReloadExcelData;
        private Button variable_btnUpdateColors;
        private Button variable_btn03;
        private Button variable_btn02;
        private Button variable_btn01;
        private LinkLabel variable_llblOuputCDRFile;
        private FlowLayoutPanel variable_flp01;
        private LinkLabel variable_llblExcelFile;
        private Label variable_lblExcelFileInfo;
        private LinkLabel variable_llblCDRFile;
        private TabControl main_tcMain;
        private FlowLayoutPanel nesting_flpButtons02;
        private Button nesting_btnManageProfiles;
        private FlowLayoutPanel export_flpButtons02;
        private Button nesting_btnBulkRotationSet;
        private Button export_btnGenerateTiff;
        private TabPage main_01_tpGrading;
        private Button grading_btn01;
        private Button grading_btn02;
        private LinkLabel grading_llblOutputFile;
        private LinkLabel grading_llblInputCDRFile;
        private Button grading_btnNewProject;
        private Button grading_btnReloadFile;
        private FlowLayoutPanel grading_flpButtons01;
        private FlowLayoutPanel grading_flpButtons02;
        private Button grading_btnApplyGrading;
        private Button grading_btnGotoVDP;
        private FlowLayoutPanel grading_flpPanels;
        private ProgressBar grading_pbrProgress;
        private Panel grading_pnlMain;
        private Button main_btnSelectGrading;
        private Button main_btnSelectVariableData;
        private Button main_btnSelectMediaNesting;
        private Button main_btnSelectExport;
        private FlowLayoutPanel main_flpButtons02;
        private Button main_btnSelectHotFolder;
        private FlowLayoutPanel variable_flp02;
        private FlowLayoutPanel export_flpButtons01;
        private Button export_btnGenerateBill;
        private FlowLayoutPanel export_flpButtons03;
        private Button export_btn08;
        private Button export_btn09;
        private Button export_btn10;
        private Button export_btnAllowedInfo;
        private NumericUpDown export_nudExportResolution;
        private TextBox export_txtTotalWidth;
        private Button button1;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnPanelSizeQty;
        private Button main_lblCurrentStep;
        private Button main_lblHID;
        private Button main_lblVersion;

        #endregion

        #region All or Individual Buttons

        /// <summary>
        /// Each selector passes its position in ChangeTabIndex's button array, which is also the
        /// tab page index: 0 grading, 1 variable data, 2 media nesting, 3 export, 4 hot folder.
        /// </summary>
        private void BtnSelectGrading_Click(object sender, EventArgs e)
        {
            ChangeTabIndex(0);
        }

        private void BtnSelectVariableData_Click(object sender, EventArgs e)
        {
            ChangeTabIndex(1);
        }

        private void BtnSelectMediaNesting_Click(object sender, EventArgs e)
        {
            ChangeTabIndex(2);
        }

        private void BtnSelectExport_Click(object sender, EventArgs e)
        {
            ChangeTabIndex(3);
        }

        private void BtnSelectHotFolder_Click(object sender, EventArgs e)
        {
            ChangeTabIndex(4);
        }

        /// <summary>
        /// selectedIndex indexes both main_tcMain and the buttons array, so the two must keep the
        /// same order. Any index outside 0 to 4 matches no button and dims all five.
        /// </summary>
        private void ChangeTabIndex(int selectedIndex)
        {
            // 1. Switch the visible tab content
            main_tcMain.SelectedIndex = selectedIndex;

            // Order matters: position i here must be the tab page that button i selects.
            Button[] buttons = new[]
            {
        main_btnSelectGrading,
        main_btnSelectVariableData,
        main_btnSelectMediaNesting,
        main_btnSelectExport,
        main_btnSelectHotFolder
    };

            // --- Define your color palettes ---
            Color activeColor = Color.FromArgb(55, 55, 60);   // Dark theme active
            // Dark palette by default. Only theme 3 swaps in the light values below, so every
            // other theme number gets the dark colours.
            Color activeText = Color.White;
            Color inactiveColor = Color.FromArgb(38, 38, 40);   // Dark theme inactive
            Color inactiveText = Color.FromArgb(237, 237, 237);

            // Override colors if Light Theme is active
            if (SettingsManager.Current.CurrentTheme == 3) // ThemeFactory case 3, Modern White
            {
                activeColor = Color.FromArgb(255, 255, 255); // Clean White for selected
                activeText = Color.FromArgb(25, 25, 28);   // Dark text
                inactiveColor = Color.FromArgb(230, 230, 233); // Light Gray for unselected
                inactiveText = Color.FromArgb(60, 60, 65);    // Dark Gray text
            }

            // 2. Highlight the selected button and dim the rest
            for (int i = 0; i < buttons.Length; i++)
            {
                // The selected button keeps whatever border colour it had before; only the dimmed
                // buttons have theirs set to black.
                if (i == selectedIndex)
                {
                    buttons[i].BackColor = activeColor;
                    buttons[i].ForeColor = activeText;
                    buttons[i].FlatAppearance.BorderSize = 1; // Clean accent look
                }
                else
                {
                    buttons[i].BackColor = inactiveColor;
                    buttons[i].ForeColor = inactiveText;
                    buttons[i].FlatAppearance.BorderSize = 1;
                    buttons[i].FlatAppearance.BorderColor = Color.Black;
                }
            }
        }

        #endregion

        #region Form Initialize, general buttons and InitializeCDRManager

        /// <summary>
        /// Runs in a fixed order: timer, version, CorelDRAW status, hot folder path, first-run
        /// tutorial, hardware ID, nesting profiles, first tab, theme. Any exception jumps to the
        /// message box and skips every later step, so the theme, for example, would not be applied.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                this.CheckForUpdateManually();
                this.LoadAssemblyVersion();
                // With no validation result the label shows only the version, without the license
                // day count.
                if (args != null)
                {
                    main_lblVersion.Text = $"v.{SoftwareVersion}. {args.License.DaysRemaining()} Days remaining until License Expires. ";
                }
                else
                {
                    main_lblVersion.Text = $"v.{SoftwareVersion}. ";
                }
                CorelDrawInstallationInfo info = new CorelDrawInstallationInfo();
                info.ProgramFolderPath = SettingsManager.Current.CorelFolderPath;
                info.CorelDRAWVersion = SettingsManager.Current.CorelDrawVersion;
                // The path check and is_CIV_loaded give four cases. Both true means connected. A
                // valid path without loaded assemblies is shown in red. Loaded assemblies without
                // a valid path reads not connected. Neither gives the unknown error, also in red.
                var ok = CorelDrawPathFinder.ValidateCorelDRAWPAth(ref info);
                if (ok && is_CIV_loaded)
                {
                    main_btnCorelInfo.Text = "CorelDRAW " + SettingsManager.Current.CorelDrawVersion + " Connected";
                }
                else if (ok)
                {
                    main_btnCorelInfo.Text = $"CorelDRAW Assemblies not Loaded!";
                    main_btnCorelInfo.BackColor = System.Drawing.Color.Red;

                }
                else if (is_CIV_loaded)
                {
                    main_btnCorelInfo.Text = $"CorelDRAW not Connected!";
                }
                else
                {
                    main_btnCorelInfo.Text = "Unknown CorelDRAW Error!";
                    main_btnCorelInfo.BackColor = System.Drawing.Color.Red;
                }

                hot_llblHotFolderPath.Text = SettingsManager.Current.HotFolderPath;
                #region Show Help if not visible before.
                // The tutorial opens on first run only. ShowTutorial sets and saves the flag.
                if (!SettingsManager.Current.IsTutorialShown)
                {
                    ShowTutorial(this, EventArgs.Empty);
                }
                #endregion

                GetHardwareID();
                LoadNestingProfiles();
                // Selecting tab 0 here also gives the five selector buttons their initial active
                // and inactive colours.
                ChangeTabIndex(0);

                // Applied last so the theme styles every control the earlier steps filled in.
                ThemeManager.ApplyTheme(this);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error Loading Form", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit closes this form again, which would come back here without end.
            if (isClosing) return;
            isClosing = true;
            // CorelDRAW is shut down before Application.Exit so the exit does not leave the
            // automation session running.
            CorelSessionManager.ShutdownCorel();
            Application.Exit();
        }

        /// <summary>
        /// Hands the quoted path to explorer, which opens a file with its associated program. The
        /// quotes keep paths with spaces as a single argument.
        /// </summary>
        public static void OpenWithDefaultProgram(string path)
        {
            Process fileopener = new Process();
            fileopener.StartInfo.FileName = "explorer";
            fileopener.StartInfo.Arguments = "\"" + path + "\"";
            fileopener.Start();
        }

        /// <summary>
        /// Opens the path shown in a link label only when File.Exists is true, so a label reading
        /// "None" or naming a folder is normally ignored.
        /// </summary>
        public static void OpenWithDefaultProgram(LinkLabel sender)
        {
            var Path = sender.Text;
            if (!File.Exists(Path)) return;
            OpenWithDefaultProgram(Path);
        }

        /// <summary>
        /// Reads the hardware through WMI. The baseboard loop keeps the serial of the last board
        /// returned, and the processor loop stops after the first ProcessorId.
        /// </summary>
        private void GetHardwareID()
        {
            //Get MotherBoard Number
            string mbInfo = string.Empty;
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");

            foreach (ManagementObject getserial in mos.Get())
            {
                mbInfo = (string)getserial["SerialNumber"];
            }

            // CPU Number
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
            ManagementObjectCollection coll = searcher.Get();
            string cpuInfo = "";
            foreach (ManagementObject obj in coll)
            {
                cpuInfo = obj["ProcessorId"].ToString();
                break;
            }

            // The label, and so the text LblHID_Click copies, carries only the processor ID behind
            // the "HW ID# " prefix.
            main_lblHID.Text = "HW ID# " + cpuInfo;
            // Runs only when a validation result was passed to the constructor; the
            // null-conditional skips it otherwise.
            args?.License.GetDeviceVariables(false);
        }

        private void LoadAssemblyVersion()
        {
            try
            {
                // Reads the version resource of the running executable's file, so SoftwareVersion
                // follows the file version, not the assembly version.
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                this.SoftwareVersion = fileVersion.FileVersion;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error Loading Version\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnYoutube_Click(object sender, EventArgs e)
        {
            // Passes a web address to Process.Start so the shell opens it in the default browser.
            Process.Start("https://social.example/vendorpage/");
        }

        /// <summary>
        /// Starts a System.Timers.Timer with no synchronizing object, so Tmr_Elapsed runs on a
        /// thread-pool thread every hour, not on the UI thread. The current process is stored first
        /// so the handler can read its start time.
        /// </summary>
        private void CheckForUpdateManually()
        {
            System.Timers.Timer tmr = new System.Timers.Timer();
            CurrentProcess = Process.GetCurrentProcess();
            tmr.Interval = 3600000; //one hour
            tmr.Elapsed += Tmr_Elapsed;
            tmr.Start();
        }

        /// <summary>
        /// Each tick is skipped while clsLicense reports an update in progress. Any exception is
        /// swallowed, including the one thrown when args is null, so the timer keeps ticking and
        /// the exit check is skipped on that tick.
        /// </summary>
        private void Tmr_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (!clsLicense.IsUpdating)
                {
                    // The exit check below compares the Hours component of the elapsed TimeSpan
                    // with 11. For example, 12 hours 30 minutes after start gives 12, which is
                    // greater than 11, so the application exits.
                    clsLicense.CheckForUpdateManually(args.License.Key());
                    // If process lives more than 11 hours, exit to force re-check of License data
                    if ((DateTime.Now - CurrentProcess.StartTime).Hours > 11)
                    {
                        Application.Exit();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The flag is saved before ShowDialog, so the tutorial counts as shown even if the dialog
        /// is closed at once or the app stops while it is open.
        /// </summary>
        private void ShowTutorial(object sender, EventArgs e)
        {
            #region Show Tutorial
            frmInfo frmTutorial = new frmInfo();
            SettingsManager.Current.IsTutorialShown = true;
            SettingsManager.Save();
            frmTutorial.ShowDialog();
            #endregion
        }

        private void LblHID_Click(object sender, EventArgs e)
        {
            // The whole label text, prefix included, goes to the clipboard.
            Clipboard.SetText(main_lblHID.Text);
            MessageBox.Show("Hardware ID Copied to Clipboard", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// CopyFromScreen copies the screen pixels under the form's rectangle, so any window
        /// overlapping the form appears in the image. The bitmap is built before the dialog opens
        /// and disposed whether or not the user saves.
        /// </summary>
        private void BtnCapture_Click(object sender, EventArgs e)
        {
            //Create a new Bitmap as wide and as high as the Form  and assign it to a new Image called screenshot
            Bitmap screenshot = new Bitmap(this.Width, this.Height);

            //new Graphics Object from the  Bitmap, screenshot
            using (Graphics graphics = Graphics.FromImage(screenshot))
            {
                //Transfers the Screen capture to the Graphics Object using bitblt function 
                graphics.CopyFromScreen(this.Location, Point.Empty, this.Size);
            }

            //Save the Screenshot in the specifed path 
            var sfd = new SaveFileDialog();
            // Only BMP is offered; the image is written with ImageFormat.Bmp to the chosen name.
            sfd.Filter = "Bitmap File|*.bmp";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //Save It 
                screenshot.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            sfd.Dispose();
            screenshot.Dispose();
        }

        /// <summary>
        /// A cancelled settings dialog changes nothing on this form.
        /// </summary>
        private void BtnSettings_Click(object sender, EventArgs e)
        {
            frmSettings frm = new frmSettings();
            if (frm.ShowDialog() != DialogResult.OK) return;
            // The open window takes up the saved hot folder and theme as FrmMain_Load sets them.
            hot_llblHotFolderPath.Text = SettingsManager.Current.HotFolderPath;
            ThemeManager.ApplyTheme(this);
        }

        private void TcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing without a project, and asks for confirmation before telling the manager to
        /// stop its current work.
        /// </summary>
        private void BtnStopWork_Click(object sender, EventArgs e)
        {
            if (mgr == null) return;
            if (MessageBox.Show("Are you sure to Stop Print Sportswear?", "Confirm Stop", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            mgr.StopWorking();
        }

        /// <summary>
        /// Bundles the six file paths shown on the variable-data, nesting and export pages with the
        /// log text, for reporting.
        /// </summary>
        private void BtnCreateZip_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to generate Zip file of Input files and Log for Reporting?", "Confirm ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var sfd = new SaveFileDialog();
            sfd.Filter = "Zip File|*.zip";
            if (sfd.ShowDialog() != DialogResult.OK) return;
            CreateZipFile(new List<string>() { variable_llblCDRFile.Text, variable_llblExcelFile.Text, variable_llblOuputCDRFile.Text, Nesting_lblNestingInput.Text, Nesting_lblNestingOutput.Text, export_llblInputCDRFile.Text }, sfd.FileName, main_rtbLog);
        }

        /// <summary>
        /// Creates the target folder if needed, then writes one entry per existing file, named by
        /// file name only, plus logfile.txt holding the log text. A path for which File.Exists is
        /// false, such as an unset label, adds no entry.
        /// </summary>
        public static void CreateZipFile(List<string> filePaths, string zipFilePath, RichTextBox logTextBox)
        {
            // Ensure the directory exists
            string directoryPath = Path.GetDirectoryName(zipFilePath);
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            // Create the zip file
            using (FileStream zipToCreate = new FileStream(zipFilePath, FileMode.Create))
            {
                // Disposing the archive before the stream writes the zip's central directory; both
                // using blocks close before the success message is shown.
                using (ZipArchive archive = new ZipArchive(zipToCreate, ZipArchiveMode.Create))
                {
                    // Add the files to the archive
                    foreach (string filePath in filePaths)
                    {
                        if (File.Exists(filePath))
                        {
                            // Add the file to the zip archive
                            string fileName = Path.GetFileName(filePath);
                            var archiveEntry = archive.CreateEntry(fileName);
                            using (Stream entryStream = archiveEntry.Open())
                            using (FileStream fileStream = File.OpenRead(filePath))
                            {
                                fileStream.CopyTo(entryStream);
                            }
                        }
                    }

                    // Add the text content from the RichTextBox as a new file in the zip archive
                    string logContent = logTextBox.Text ?? string.Empty;
                    var logEntry = archive.CreateEntry("logfile.txt");
                    using (StreamWriter writer = new StreamWriter(logEntry.Open()))
                    {
                        writer.Write(logContent);
                    }
                }
            }

            MessageBox.Show("Zip file Successfully Generate at:\n" + zipFilePath, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each flag clears one page's state field and resets its controls to "None", "0" or empty.
        /// When called off the UI thread, Invoke runs the same block synchronously on the UI
        /// thread, so the caller waits until the reset is done. Both branches must be kept
        /// identical.
        /// </summary>
        private void ResetForm(bool ResetGrading, bool ResetVDP, bool ResetNesting, bool ResetExport, bool ResetHotFolder)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (ResetGrading)
                    {
                        grading = null;
                        grading_flpPanels.Controls.Clear();
                        grading_llblInputCDRFile.Text = "None";
                        grading_llblOutputFile.Text = "None";
                    }
                    if (ResetVDP)
                    {
                        mgr = null;
                        variable_flpShirtsData.Controls.Clear();
                        variable_flpButtons02.Enabled = true;
                        // Resetting the variable-data page also clears the shared log and the step
                        // label, since both belong to that page's manager.
                        main_rtbLog.Clear();
                        main_lblCurrentStep.Text = "";
                        variable_lblShirtMappingDetail.Text = "";
                        variable_llblCDRFile.Text = "None";
                        variable_llblExcelFile.Text = "None";
                        variable_llblOuputCDRFile.Text = "None";
                    }
                    if (ResetNesting)
                    {
                        nest = null;
                        Nesting_lblNestingInput.Text = "None";
                        nesting_flpMediaNestingItems.Controls.Clear();
                        Nesting_lblNestingOutput.Text = "None";
                    }
                    if (ResetExport)
                    {
                        export = null;
                        export_flpPreviewData.Controls.Clear();
                        export_llblInputCDRFile.Text = "None";
                        export_llblOutputFolder.Text = "None";
                        export_btnNumberOfFiles.Text = "0";
                        export_txtTotalWidth.Text = "0";
                        export_btnTotalLength.Text = "0";
                        export_btnTotalMediaUsage.Text = "0";
                    }
                    if (ResetHotFolder)
                    {
                        hot = null;
                        hot_flpFiles.Controls.Clear();
                        hot_lblBatchProgress.Text = "";
                        hot_lblGlobalProgress.Text = "";
                        hot_llblSourceFolderPath.Text = "None";
                        // The hot folder label reads "None" after a reset even though the saved
                        // setting is kept; FrmMain_Load and BtnSettings_Click fill it in again
                        // from the settings.
                        hot_llblHotFolderPath.Text = "None";
                    }
                }));
            }
            else
            {
                // Run the code directly if not cross-thread
                if (ResetGrading)
                {
                    grading = null;
                    grading_flpPanels.Controls.Clear();
                    grading_llblInputCDRFile.Text = "None";
                    grading_llblOutputFile.Text = "None";
                }
                if (ResetVDP)
                {
                    mgr = null;
                    variable_flpShirtsData.Controls.Clear();
                    variable_flpButtons02.Enabled = true;
                    main_rtbLog.Clear();
                    main_lblCurrentStep.Text = "";
                    variable_lblShirtMappingDetail.Text = "";
                    variable_llblCDRFile.Text = "None";
                    variable_llblExcelFile.Text = "None";
                    variable_llblOuputCDRFile.Text = "None";
                }
                if (ResetNesting)
                {
                    nest = null;
                    Nesting_lblNestingInput.Text = "None";
                    nesting_flpMediaNestingItems.Controls.Clear();
                    Nesting_lblNestingOutput.Text = "None";
                }
                if (ResetExport)
                {
                    export = null;
                    export_flpPreviewData.Controls.Clear();
                    export_llblInputCDRFile.Text = "None";
                    export_llblOutputFolder.Text = "None";
                    export_btnNumberOfFiles.Text = "0";
                    export_txtTotalWidth.Text = "0";
                    export_btnTotalLength.Text = "0";
                    export_btnTotalMediaUsage.Text = "0";
                }
                if (ResetHotFolder)
                {
                    hot = null;
                    hot_flpFiles.Controls.Clear();
                    hot_lblBatchProgress.Text = "";
                    hot_lblGlobalProgress.Text = "";
                    hot_llblSourceFolderPath.Text = "None";
                    hot_llblHotFolderPath.Text = "None";
                }


            }
        }

        /// <summary>
        /// Precondition: the caller must assign mgr before calling, since every line after the
        /// reset dereferences it. Later pages are reset first because a new project makes their
        /// results stale. The manager then gets the form's log, step label, progress bar, panels
        /// and stop button, plus the two event handlers.
        /// </summary>
        private void InitializeCDRManager(string inputCDRPath, string order_id)
        {
            ResetForm(false, false, true, true, true);
            variable_flpShirtsData.Controls.Clear();
            main_rtbLog.Text = "";
            variable_lblShirtMappingDetail.Text = "";
            main_lblCurrentStep.Text = "New Project Created";
            mgr.lblCurrentStep = main_lblCurrentStep;
            // Handlers are attached to the manager object in mgr, so a fresh manager per project
            // gets each handler once.
            mgr.StepChanged += Mgr_StepChanged;
            mgr.VDMFinishedSucessfully += Mgr_VDMFinishedSucessfully;
            mgr.rtbLog = main_rtbLog;
            mgr.flpButtons = variable_flpButtons02;
            mgr.pbrProgress = variable_pbrProgress;
            mgr.flpShirtsData = variable_flpShirtsData;
            mgr.lblShirtMappingDetail = variable_lblShirtMappingDetail;
            mgr.btnStopWork = main_btnStopWork;
            mgr.OrderID = order_id;
        }

        /// <summary>
        /// Also called at the end of ApplyColor_Click. It replaces the colour rows with the
        /// controls saved in mappingRows and re-enables the buttons that BtnUpdateColors_Click
        /// disabled.
        /// </summary>
        private void BtnApplyNoColorChange_Click(object sender, EventArgs e)
        {
            // The colour rows give way to the mapping rows that they stood in for.
            variable_flpShirtsData.Controls.Clear();
            variable_flpShirtsData.Controls.AddRange(mappingRows);
            variable_flpButtons02.Enabled = true;
        }

        /// <summary>
        /// Needs a non-null mgr. It empties the shirt panel and the stored panel points, and puts
        /// the manager back to the not-loaded step.
        /// </summary>
        private void ClearPreviouslyLoadFileData()
        {
            variable_flpShirtsData.Controls.Clear();
            variable_lblShirtMappingDetail.Text = "";
            mgr.ExistingPanelPoints = new List<ExistingPanelPointData>();
            mgr.CurrentStep = ManagementStep.Step04_NotLoaded;
        }

        #endregion

        #region Step Changed
        /// <summary>
        /// The manager may raise this from a worker thread, so each branch checks InvokeRequired on
        /// a control owned by the UI thread before writing the step label. The displayed step
        /// numbers (01, 02, 04, 05) differ from the enum names. Steps not listed leave the label
        /// unchanged.
        /// </summary>
        private void Mgr_StepChanged(object sender, EventArgs e)
        {
            // Safely update UI controls on the UI thread
            if (mgr.CurrentStep == ManagementStep.Step04_NotLoaded)
            {
                if (variable_flpButtons02.InvokeRequired)
                {
                    variable_flpButtons02.Invoke(new MethodInvoker(() =>
                    {
                        main_lblCurrentStep.Text = $"Step 01: Not Loaded";
                    }));
                }
                else
                {
                    main_lblCurrentStep.Text = $"Step 01: Not Loaded";
                }
            }
            else if (mgr.CurrentStep == ManagementStep.Step05_Loaded)
            {
                if (variable_flpButtons02.InvokeRequired)
                {
                    variable_flpButtons02.Invoke(new MethodInvoker(() =>
                    {
                        main_lblCurrentStep.Text = $"Step 02: Project Files Loaded";
                    }));
                }
                else
                {
                    main_lblCurrentStep.Text = $"Step 02: Project Files Loaded";
                }
            }
            else if (mgr.CurrentStep == ManagementStep.Step06_VDMApplied)
            {
                if (variable_flpButtons02.InvokeRequired)
                {
                    variable_flpButtons02.Invoke(new MethodInvoker(() =>
                    {
                        main_lblCurrentStep.Text = $"Step 04: Shapes Copying Completed";
                    }));
                }
                else
                {
                    main_lblCurrentStep.Text = $"Step 04: Shapes Copying Completed";
                }
            }
            else if (mgr.CurrentStep == ManagementStep.Step08_FileSaved)
            {
                if (variable_flpButtons02.InvokeRequired)
                {
                    variable_flpButtons02.Invoke(new MethodInvoker(() =>
                    {
                        main_lblCurrentStep.Text = $"Step 05: Output File Created";
                    }));
                }
                else
                {
                    main_lblCurrentStep.Text = $"Step 05: Output File Created";
                }

                // Once the output file is saved, the nesting, export and hot-folder pages are
                // reset; ResetForm does its own marshalling, so it can be called here from any
                // thread.
                ResetForm(false, false, true, true, true);
            }
        }
        #endregion

        #region Actions Buttons
        // The loaded file's colours, combined, and the mapping rows that their rows stand in for.
        private List<clsShapeColorsCombinedData> shapesColors;
        /// <summary>
        /// Control.Clear only detaches controls without disposing them, so the saved rows can be
        /// added back later.
        /// </summary>
        private Control[] mappingRows;

        /// <summary>
        /// First click of the colour workflow. It needs a project with a loaded file, then collects
        /// colours from the active CorelDRAW page. For example, 12 collected shapes of which 9 have
        /// a uniform fill or an outline, combined into 4 entries, log "9 Shapes with 4 Colors
        /// found."
        /// </summary>
        private void BtnUpdateColors_Click(object sender, EventArgs e)
        {
            if (mgr == null)
            {
                MessageBox.Show("You must initliaze a Project first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (mgr.CurrentStep == ManagementStep.Step04_NotLoaded)
            {
                MessageBox.Show("File Not Loaded yet", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Every shape of the loaded file, inside groups and PowerClips, with its fill and
            // outline colours; SourceIndex is its place in ShapesList.
            mgr.ShapesList = new List<Corel.Interop.VGCore.Shape>();
            AddColorShapes(CorelSessionManager.GetApplication().ActivePage.Shapes);
            var data = new List<clsShapeColorsData>();
            for (int i = 0; i < mgr.ShapesList.Count; i++)
            {
                var shape = mgr.ShapesList[i];
                var item = new clsShapeColorsData { ShapeType = shape.Type.ToString(), SourceIndex = i, FillColorData = new List<ColorData>() };
                // Only uniform fills are recorded, and only shapes with some outline get a border
                // colour. Shapes with neither are left out of data.
                if (shape.Fill.Type == Corel.Interop.VGCore.cdrFillType.cdrUniformFill)
                    item.FillColorData.Add(ColorData.FromColor(shape.Fill.UniformColor));
                if (shape.Outline.Type != Corel.Interop.VGCore.cdrOutlineType.cdrNoOutline)
                    item.SetOutlineColorFromData(shape.Outline.Color);
                if (item.FillColorData.Count > 0 || item.BorderColorData != null)
                    data.Add(item);
            }
            shapesColors = clsShapeColorsData.CombineShapesColor(data);

            // The current panel contents are saved before clearing, so Apply Color or Apply No
            // Color Change can put them back.
            mappingRows = variable_flpShirtsData.Controls.Cast<Control>().ToArray();
            variable_flpShirtsData.Controls.Clear();
            foreach (var entry in shapesColors)
            {
                // Each row is capped to the panel's width less 25 pixels and given a flow break,
                // so rows stack one per line and wrap internally.
                var row = new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(variable_flpShirtsData.ClientSize.Width - 25, 0) };
                row.Controls.Add(new Label { AutoSize = true, Text = $"{entry.ShapeType} ({entry.SourceIndexList.Count} Shapes)" });
                // The border colour is appended after the fills and dropped when null. The
                // "Border:" label is chosen by reference equality with BorderColorData.
                foreach (var color in entry.FillColorData.Concat(new[] { entry.BorderColorData }).Where(c => c != null))
                {
                    row.Controls.Add(new Label { AutoSize = true, Text = color == entry.BorderColorData ? "Border:" : "Fill:" });
                    row.Controls.Add(color.SourceControl);
                    row.Controls.Add(color.DestinationCMYKData);
                }
                variable_flpShirtsData.Controls.Add(row);
                variable_flpShirtsData.SetFlowBreak(row, true);
            }
            var apply = new Button { Name = "variable_btnApplyColor", Text = "Apply Color", AutoSize = true, Tag = "mb" };
            apply.Click += ApplyColor_Click;
            var keep = new Button { Name = "variable_btnApplyNoColorChange", Text = "Apply No Color Change", AutoSize = true, Tag = "mb" };
            keep.Click += BtnApplyNoColorChange_Click;
            variable_flpShirtsData.Controls.AddRange(new Control[] { apply, keep });
            // Applying the theme to the panel styles the rows and buttons created here, which did
            // not exist when the form was themed.
            ThemeManager.ApplyTheme(variable_flpShirtsData);
            // The other buttons wait until the colours are applied or left unchanged.
            variable_flpButtons02.Enabled = false;
            mgr.UpdateLog($"{data.Count} Shapes with {shapesColors.Count} Colors found. Enter the new CMYK values and Apply Color.");
        }

        /// <summary>
        /// Depth-first walk over the shapes. A group is replaced by its children rather than added
        /// itself, while any other shape is added. Any shape with a PowerClip then has its clipped
        /// contents walked too, after the shape itself.
        /// </summary>
        private void AddColorShapes(Corel.Interop.VGCore.Shapes shapes)
        {
            foreach (Corel.Interop.VGCore.Shape shape in shapes)
            {
                if (shape.Type == Corel.Interop.VGCore.cdrShapeType.cdrGroupShape) AddColorShapes(shape.Shapes);
                else mgr.ShapesList.Add(shape);
                if (shape.PowerClip != null) AddColorShapes(shape.PowerClip.Shapes);
            }
        }

        /// <summary>
        /// Second click of the colour workflow. It uses shapesColors and ShapesList from the last
        /// BtnUpdateColors_Click, so each SourceIndexList entry points into that same list. A new
        /// CMYK colour is created per shape; borders set the outline colour and fills apply a
        /// uniform fill.
        /// </summary>
        private void ApplyColor_Click(object sender, EventArgs e)
        {
            var app = CorelSessionManager.GetApplication();
            foreach (var entry in shapesColors)
            {
                foreach (var color in entry.FillColorData.Concat(new[] { entry.BorderColorData }).Where(c => c != null))
                {
                    // Only a destination whose four boxes are filled is applied.
                    var cmyk = color.DestinationCMYKData;
                    // A destination with any empty text box is skipped entirely, leaving those
                    // shapes' colour as it was, and no log line is written for it.
                    if (cmyk.Controls.OfType<TextBox>().Any(t => t.Text == "")) continue;
                    bool border = color == entry.BorderColorData;
                    foreach (int i in entry.SourceIndexList)
                    {
                        var newColor = app.CreateCMYKColor(cmyk.ColorData_C, cmyk.ColorData_M, cmyk.ColorData_Y, cmyk.ColorData_K);
                        if (border) mgr.ShapesList[i].Outline.Color = newColor;
                        else mgr.ShapesList[i].Fill.ApplyUniformFill(newColor);
                    }
                    mgr.UpdateLog($"{(border ? "Border" : "Fill")} of {entry.SourceIndexList.Count} {entry.ShapeType} Shapes changed to CMYK {cmyk.ColorData_C},{cmyk.ColorData_M},{cmyk.ColorData_Y},{cmyk.ColorData_K}");
                }
            }
            // Restores the mapping rows and re-enables the buttons, exactly as Apply No Color
            // Change does.
            BtnApplyNoColorChange_Click(sender, e);
        }
        #endregion
    }
}
