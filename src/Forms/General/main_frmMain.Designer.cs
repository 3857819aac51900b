using System.Drawing;
using System.Windows.Forms;

namespace AlsaTec.Forms.General
{
    partial class main_frmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.main_tcMain = new TabControl();
            this.main_flpButtons02 = new FlowLayoutPanel();
            this.button1 = new Button();
            this.main_rtbLog = new RichTextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.main_btnSelectGrading = new Button();
            this.main_btnSelectVariableData = new Button();
            this.main_btnSelectMediaNesting = new Button();
            this.main_btnSelectExport = new Button();
            this.main_btnSelectHotFolder = new Button();
            this.main_lblCurrentStep = new Button();
            this.main_btnStopWork = new Button();
            this.main_lblHID = new Button();
            this.main_lblVersion = new Button();
            this.main_btnCorelInfo = new Button();
            this.main_btnSettings = new Button();
            this.main_btnTutorial = new Button();
            this.main_btnResetAll = new Button();
            this.main_btnCapture = new Button();
            this.main_btnProfile = new Button();
            this.main_btnYoutube = new Button();
            this.main_btnCreateZip = new Button();
            this.main_01_tpGrading = new TabPage();
            this.main_02_tpVariableData = new TabPage();
            this.main_03_tpMediaNesting = new TabPage();
            this.main_04_tpExport = new TabPage();
            this.main_05_tpHotFolder = new TabPage();
            this.grading_pnlMain = new Panel();
            this.grading_flpPanels = new FlowLayoutPanel();
            this.btnPanelSizeQty = new Button();
            this.grading_flpButtons02 = new FlowLayoutPanel();
            this.grading_flpButtons01 = new FlowLayoutPanel();
            this.grading_pbrProgress = new ProgressBar();
            this.grading_btn01 = new Button();
            this.grading_llblInputCDRFile = new LinkLabel();
            this.grading_btn02 = new Button();
            this.grading_llblOutputFile = new LinkLabel();
            this.grading_btnNewProject = new Button();
            this.grading_btnReloadFile = new Button();
            this.grading_btnApplyGrading = new Button();
            this.grading_btnGotoVDP = new Button();
            this.variable_pnl01 = new Panel();
            this.variable_flpShirtsData = new FlowLayoutPanel();
            this.variable_flp02 = new FlowLayoutPanel();
            this.variable_flpButtons02 = new FlowLayoutPanel();
            this.variable_flp01 = new FlowLayoutPanel();
            this.variable_pbrProgress = new ProgressBar();
            this.variable_btn01 = new Button();
            this.variable_llblCDRFile = new LinkLabel();
            this.variable_btn03 = new Button();
            this.variable_llblOuputCDRFile = new LinkLabel();
            this.variable_btn02 = new Button();
            this.variable_llblExcelFile = new LinkLabel();
            this.variable_lblExcelFileInfo = new Label();
            this.variable_btnAddProject = new Button();
            this.variable_btnLoad = new Button();
            this.variable_btnReloadCDRFile = new Button();
            this.variable_btnChangeExcelFile = new Button();
            this.variable_btnReloadExcelData = new Button();
            this.variable_btnUpdateColors = new Button();
            this.variable_btnApplyNesting = new Button();
            this.variable_btnSaveData = new Button();
            this.variable_btnGotoMediaFItting = new Button();
            this.variable_btnGotoExport = new Button();
            this.variable_lbl01 = new Label();
            this.variable_lblShirtMappingDetail = new Label();
            this.nesting_pnlMain = new Panel();
            this.nesting_flpMediaNestingItems = new FlowLayoutPanel();
            this.nesting_flpButtons02 = new FlowLayoutPanel();
            this.nesting_flpButtons01 = new FlowLayoutPanel();
            this.nesting_pbrProgress = new ProgressBar();
            this.nesting_btn01 = new Button();
            this.Nesting_lblNestingInput = new LinkLabel();
            this.nesting_btn02 = new Button();
            this.Nesting_lblNestingOutput = new LinkLabel();
            this.nesting_btnChangeCDRFile = new Button();
            this.nesting_btnProcessCDRFile = new Button();
            this.nesting_btnResetGroups = new Button();
            this.nesting_btnCombineSimilar = new Button();
            this.nesting_btnCombineSameSize = new Button();
            this.nesting_btnAll = new Button();
            this.nesting_btnBulkRotationSet = new Button();
            this.nesting_btnPerformMediaNesting = new Button();
            this.nesting_btnPerformCombineMediaNesting = new Button();
            this.nesting_btnApplyChanges = new Button();
            this.nesting_btnGotoExport = new Button();
            this.nesting_btnManageProfiles = new Button();
            this.export_pnlMain = new Panel();
            this.export_flpPreviewData = new FlowLayoutPanel();
            this.export_flpStats = new FlowLayoutPanel();
            this.export_flpButtons03 = new FlowLayoutPanel();
            this.export_flpButtons02 = new FlowLayoutPanel();
            this.export_flpButtons01 = new FlowLayoutPanel();
            this.export_pbrProgress = new ProgressBar();
            this.export_btn01 = new Button();
            this.export_llblInputCDRFile = new LinkLabel();
            this.export_btnChangeCDRFile = new Button();
            this.export_btn02 = new Button();
            this.export_llblOutputFolder = new LinkLabel();
            this.export_btnChangeOutputFolder = new Button();
            this.export_btnProcessFile = new Button();
            this.export_btnPerformExporting = new Button();
            this.export_btn09 = new Button();
            this.export_btnGenerateJPG = new Button();
            this.export_btnGeneratePdf = new Button();
            this.export_btnGenerateTiff = new Button();
            this.export_btnGenerateEps = new Button();
            this.export_btnGenerateBill = new Button();
            this.export_btnGotoHotFolder = new Button();
            this.export_btn08 = new Button();
            this.export_nudExportResolution = new NumericUpDown();
            this.export_btn10 = new Button();
            this.export_btnAllowedInfo = new Button();
            this.export_btn03 = new Button();
            this.export_btnNumberOfFiles = new Button();
            this.export_btn04 = new Button();
            this.export_txtTotalWidth = new TextBox();
            this.export_btn05 = new Button();
            this.export_btnTotalLength = new Button();
            this.export_btn06 = new Button();
            this.export_btnTotalMediaUsage = new Button();
            this.export_btn07 = new Button();
            this.export_btnTotalSquareFeet = new Button();
            this.hot_pnlMain = new Panel();
            this.hot_flpFiles = new FlowLayoutPanel();
            this.hot_pnl01 = new Panel();
            this.hot_btn01 = new Button();
            this.hot_llblSourceFolderPath = new LinkLabel();
            this.hot_btnChangeSourceFolder = new Button();
            this.hot_btn02 = new Button();
            this.hot_llblHotFolderPath = new LinkLabel();
            this.hot_btnChangeHotFolder = new Button();
            this.hot_btn03 = new Button();
            this.hot_nudBatchSize = new NumericUpDown();
            this.hot_btn04 = new Button();
            this.hot_nudDelay = new NumericUpDown();
            this.hot_btnAnalyzeData = new Button();
            this.hot_btnStartCopying = new Button();
            this.hot_btnProcessNextBatch = new Button();
            this.hot_lbl01 = new Label();
            this.hot_lblTotalFilesInFolder = new Label();
            this.hot_lblGlobalProgress = new Label();
            this.hot_pbrGlobalProgress = new ProgressBar();
            this.hot_lblBatchProgress = new Label();
            this.hot_pbrBatchProgress = new ProgressBar();
            this.main_ttMain = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.main_tcMain.SuspendLayout();
            this.main_flpButtons02.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.main_01_tpGrading.SuspendLayout();
            this.main_02_tpVariableData.SuspendLayout();
            this.main_03_tpMediaNesting.SuspendLayout();
            this.main_04_tpExport.SuspendLayout();
            this.main_05_tpHotFolder.SuspendLayout();
            this.grading_pnlMain.SuspendLayout();
            this.grading_flpButtons02.SuspendLayout();
            this.grading_flpButtons01.SuspendLayout();
            this.variable_pnl01.SuspendLayout();
            this.variable_flp02.SuspendLayout();
            this.variable_flpButtons02.SuspendLayout();
            this.variable_flp01.SuspendLayout();
            this.nesting_pnlMain.SuspendLayout();
            this.nesting_flpButtons02.SuspendLayout();
            this.nesting_flpButtons01.SuspendLayout();
            this.export_pnlMain.SuspendLayout();
            this.export_flpStats.SuspendLayout();
            this.export_flpButtons03.SuspendLayout();
            this.export_flpButtons02.SuspendLayout();
            this.export_flpButtons01.SuspendLayout();
            this.hot_pnlMain.SuspendLayout();
            this.hot_pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.export_nudExportResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hot_nudBatchSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hot_nudDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.main_tcMain);
            this.panel1.Controls.Add(this.main_flpButtons02);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.main_rtbLog);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            this.panel1.Tag = "fp";
            // 
            // main_tcMain
            // 
            this.main_tcMain.Appearance = TabAppearance.FlatButtons;
            this.main_tcMain.Controls.Add(this.main_01_tpGrading);
            this.main_tcMain.Controls.Add(this.main_02_tpVariableData);
            this.main_tcMain.Controls.Add(this.main_03_tpMediaNesting);
            this.main_tcMain.Controls.Add(this.main_04_tpExport);
            this.main_tcMain.Controls.Add(this.main_05_tpHotFolder);
            this.main_tcMain.Dock = DockStyle.Fill;
            this.main_tcMain.ItemSize = new Size(0, 1);
            this.main_tcMain.Name = "main_tcMain";
            this.main_tcMain.SelectedIndex = 0;
            this.main_tcMain.SizeMode = TabSizeMode.Fixed;
            this.main_tcMain.TabIndex = 0;
            this.main_tcMain.SelectedIndexChanged += new System.EventHandler(this.TcMain_SelectedIndexChanged);
            // 
            // main_01_tpGrading
            // 
            this.main_01_tpGrading.Controls.Add(this.grading_pnlMain);
            this.main_01_tpGrading.Name = "main_01_tpGrading";
            this.main_01_tpGrading.Padding = new Padding(3);
            this.main_01_tpGrading.TabIndex = 0;
            this.main_01_tpGrading.Tag = "fp";
            this.main_01_tpGrading.Text = "Grading";
            // 
            // grading_pnlMain
            // 
            this.grading_pnlMain.Controls.Add(this.grading_flpPanels);
            this.grading_pnlMain.Controls.Add(this.btnPanelSizeQty);
            this.grading_pnlMain.Controls.Add(this.grading_flpButtons02);
            this.grading_pnlMain.Controls.Add(this.grading_flpButtons01);
            this.grading_pnlMain.Controls.Add(this.grading_pbrProgress);
            this.grading_pnlMain.Dock = DockStyle.Fill;
            this.grading_pnlMain.Name = "grading_pnlMain";
            this.grading_pnlMain.TabIndex = 0;
            this.grading_pnlMain.Tag = "cp";
            // 
            // grading_flpPanels
            // 
            this.grading_flpPanels.AutoScroll = true;
            this.grading_flpPanels.BorderStyle = BorderStyle.FixedSingle;
            this.grading_flpPanels.Dock = DockStyle.Fill;
            this.grading_flpPanels.Name = "grading_flpPanels";
            this.grading_flpPanels.TabIndex = 0;
            // 
            // btnPanelSizeQty
            // 
            this.btnPanelSizeQty.Dock = DockStyle.Top;
            this.btnPanelSizeQty.Name = "btnPanelSizeQty";
            this.btnPanelSizeQty.Size = new Size(222, 32);
            this.btnPanelSizeQty.TabIndex = 1;
            this.btnPanelSizeQty.Tag = "mt";
            this.btnPanelSizeQty.Text = "Panels: Size && Quantity";
            this.btnPanelSizeQty.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grading_flpButtons02
            // 
            this.grading_flpButtons02.AutoSize = true;
            this.grading_flpButtons02.Controls.Add(this.grading_btnNewProject);
            this.grading_flpButtons02.Controls.Add(this.grading_btnReloadFile);
            this.grading_flpButtons02.Controls.Add(this.grading_btnApplyGrading);
            this.grading_flpButtons02.Controls.Add(this.grading_btnGotoVDP);
            this.grading_flpButtons02.Dock = DockStyle.Top;
            this.grading_flpButtons02.Name = "grading_flpButtons02";
            this.grading_flpButtons02.TabIndex = 2;
            // 
            // grading_btnNewProject
            // 
            this.grading_btnNewProject.Name = "grading_btnNewProject";
            this.grading_btnNewProject.Size = new Size(118, 32);
            this.grading_btnNewProject.TabIndex = 0;
            this.grading_btnNewProject.Tag = "mb";
            this.grading_btnNewProject.Text = "New Project";
            this.grading_btnNewProject.Click += new System.EventHandler(this.Grading_btnNewProject_Click);
            // 
            // grading_btnReloadFile
            // 
            this.grading_btnReloadFile.Name = "grading_btnReloadFile";
            this.grading_btnReloadFile.Size = new Size(118, 32);
            this.grading_btnReloadFile.TabIndex = 1;
            this.grading_btnReloadFile.Tag = "mn";
            this.grading_btnReloadFile.Text = "Reload File";
            this.grading_btnReloadFile.Click += new System.EventHandler(this.Grading_btnReloadFile_Click);
            // 
            // grading_btnApplyGrading
            // 
            this.grading_btnApplyGrading.Name = "grading_btnApplyGrading";
            this.grading_btnApplyGrading.Size = new Size(134, 32);
            this.grading_btnApplyGrading.TabIndex = 2;
            this.grading_btnApplyGrading.Tag = "mb";
            this.grading_btnApplyGrading.Text = "Apply Grading";
            this.grading_btnApplyGrading.Click += new System.EventHandler(this.Grading_btnApplyGrading_Click);
            // 
            // grading_btnGotoVDP
            // 
            this.grading_btnGotoVDP.Name = "grading_btnGotoVDP";
            this.grading_btnGotoVDP.Size = new Size(182, 32);
            this.grading_btnGotoVDP.TabIndex = 3;
            this.grading_btnGotoVDP.Tag = "mn";
            this.grading_btnGotoVDP.Text = "Go to Variable Data";
            this.grading_btnGotoVDP.Click += new System.EventHandler(this.Grading_btnGotoVDP_Click);
            // 
            // grading_flpButtons01
            // 
            this.grading_flpButtons01.AutoSize = true;
            this.grading_flpButtons01.Controls.Add(this.grading_btn01);
            this.grading_flpButtons01.Controls.Add(this.grading_llblInputCDRFile);
            this.grading_flpButtons01.Controls.Add(this.grading_btn02);
            this.grading_flpButtons01.Controls.Add(this.grading_llblOutputFile);
            this.grading_flpButtons01.Dock = DockStyle.Top;
            this.grading_flpButtons01.Name = "grading_flpButtons01";
            this.grading_flpButtons01.TabIndex = 3;
            // 
            // grading_btn01
            // 
            this.grading_btn01.Name = "grading_btn01";
            this.grading_btn01.Size = new Size(140, 32);
            this.grading_btn01.TabIndex = 0;
            this.grading_btn01.Tag = "mt";
            this.grading_btn01.Text = "Input CDR File:";
            this.grading_btn01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grading_llblInputCDRFile
            // 
            this.grading_llblInputCDRFile.AutoEllipsis = true;
            this.grading_llblInputCDRFile.Name = "grading_llblInputCDRFile";
            this.grading_llblInputCDRFile.Size = new Size(430, 32);
            this.grading_llblInputCDRFile.TabIndex = 1;
            this.grading_llblInputCDRFile.Tag = "lnk";
            this.grading_llblInputCDRFile.Text = "None";
            this.grading_llblInputCDRFile.TextAlign = ContentAlignment.MiddleLeft;
            this.grading_llblInputCDRFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // grading_btn02
            // 
            this.grading_btn02.Name = "grading_btn02";
            this.grading_btn02.Size = new Size(140, 32);
            this.grading_btn02.TabIndex = 2;
            this.grading_btn02.Tag = "mt";
            this.grading_btn02.Text = "Output File:";
            this.grading_btn02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grading_llblOutputFile
            // 
            this.grading_llblOutputFile.AutoEllipsis = true;
            this.grading_llblOutputFile.Name = "grading_llblOutputFile";
            this.grading_llblOutputFile.Size = new Size(430, 32);
            this.grading_llblOutputFile.TabIndex = 3;
            this.grading_llblOutputFile.Tag = "lnk";
            this.grading_llblOutputFile.Text = "None";
            this.grading_llblOutputFile.TextAlign = ContentAlignment.MiddleLeft;
            this.grading_llblOutputFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // grading_pbrProgress
            // 
            this.grading_pbrProgress.Dock = DockStyle.Bottom;
            this.grading_pbrProgress.Name = "grading_pbrProgress";
            this.grading_pbrProgress.Size = new Size(1260, 12);
            this.grading_pbrProgress.TabIndex = 4;
            // 
            // main_02_tpVariableData
            // 
            this.main_02_tpVariableData.Controls.Add(this.variable_pnl01);
            this.main_02_tpVariableData.Name = "main_02_tpVariableData";
            this.main_02_tpVariableData.Padding = new Padding(3);
            this.main_02_tpVariableData.TabIndex = 1;
            this.main_02_tpVariableData.Tag = "fp";
            this.main_02_tpVariableData.Text = "Variable Data";
            // 
            // variable_pnl01
            // 
            this.variable_pnl01.Controls.Add(this.variable_flpShirtsData);
            this.variable_pnl01.Controls.Add(this.variable_flp02);
            this.variable_pnl01.Controls.Add(this.variable_flpButtons02);
            this.variable_pnl01.Controls.Add(this.variable_flp01);
            this.variable_pnl01.Controls.Add(this.variable_pbrProgress);
            this.variable_pnl01.Dock = DockStyle.Fill;
            this.variable_pnl01.Name = "variable_pnl01";
            this.variable_pnl01.TabIndex = 0;
            this.variable_pnl01.Tag = "cp";
            // 
            // variable_flpShirtsData
            // 
            this.variable_flpShirtsData.AutoScroll = true;
            this.variable_flpShirtsData.BorderStyle = BorderStyle.FixedSingle;
            this.variable_flpShirtsData.Dock = DockStyle.Fill;
            this.variable_flpShirtsData.Name = "variable_flpShirtsData";
            this.variable_flpShirtsData.TabIndex = 0;
            // 
            // variable_flp02
            // 
            this.variable_flp02.AutoSize = true;
            this.variable_flp02.Controls.Add(this.variable_lbl01);
            this.variable_flp02.Controls.Add(this.variable_lblShirtMappingDetail);
            this.variable_flp02.Dock = DockStyle.Top;
            this.variable_flp02.Name = "variable_flp02";
            this.variable_flp02.TabIndex = 1;
            // 
            // variable_lbl01
            // 
            this.variable_lbl01.BackColor = Color.Gainsboro;
            this.variable_lbl01.BorderStyle = BorderStyle.FixedSingle;
            this.variable_lbl01.Name = "variable_lbl01";
            this.variable_lbl01.Size = new Size(100, 30);
            this.variable_lbl01.TabIndex = 0;
            this.variable_lbl01.Text = "Mapping:";
            this.variable_lbl01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_lblShirtMappingDetail
            // 
            this.variable_lblShirtMappingDetail.BackColor = Color.Gainsboro;
            this.variable_lblShirtMappingDetail.BorderStyle = BorderStyle.FixedSingle;
            this.variable_lblShirtMappingDetail.Name = "variable_lblShirtMappingDetail";
            this.variable_lblShirtMappingDetail.Size = new Size(1000, 30);
            this.variable_lblShirtMappingDetail.TabIndex = 1;
            this.variable_lblShirtMappingDetail.Text = "";
            this.variable_lblShirtMappingDetail.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_flpButtons02
            // 
            this.variable_flpButtons02.AutoSize = true;
            this.variable_flpButtons02.Controls.Add(this.variable_btnAddProject);
            this.variable_flpButtons02.Controls.Add(this.variable_btnLoad);
            this.variable_flpButtons02.Controls.Add(this.variable_btnReloadCDRFile);
            this.variable_flpButtons02.Controls.Add(this.variable_btnChangeExcelFile);
            this.variable_flpButtons02.Controls.Add(this.variable_btnReloadExcelData);
            this.variable_flpButtons02.Controls.Add(this.variable_btnUpdateColors);
            this.variable_flpButtons02.Controls.Add(this.variable_btnApplyNesting);
            this.variable_flpButtons02.Controls.Add(this.variable_btnSaveData);
            this.variable_flpButtons02.Controls.Add(this.variable_btnGotoMediaFItting);
            this.variable_flpButtons02.Controls.Add(this.variable_btnGotoExport);
            this.variable_flpButtons02.Dock = DockStyle.Top;
            this.variable_flpButtons02.Name = "variable_flpButtons02";
            this.variable_flpButtons02.TabIndex = 2;
            // 
            // variable_btnAddProject
            // 
            this.variable_btnAddProject.Name = "variable_btnAddProject";
            this.variable_btnAddProject.Size = new Size(118, 32);
            this.variable_btnAddProject.TabIndex = 0;
            this.variable_btnAddProject.Tag = "mb";
            this.variable_btnAddProject.Text = "New Project";
            this.variable_btnAddProject.Click += new System.EventHandler(this.BtnAddProject_Click);
            // 
            // variable_btnLoad
            // 
            this.variable_btnLoad.Name = "variable_btnLoad";
            this.variable_btnLoad.Size = new Size(100, 32);
            this.variable_btnLoad.TabIndex = 1;
            this.variable_btnLoad.Tag = "mb";
            this.variable_btnLoad.Text = "Load";
            this.variable_btnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // variable_btnReloadCDRFile
            // 
            this.variable_btnReloadCDRFile.Name = "variable_btnReloadCDRFile";
            this.variable_btnReloadCDRFile.Size = new Size(150, 32);
            this.variable_btnReloadCDRFile.TabIndex = 2;
            this.variable_btnReloadCDRFile.Tag = "mn";
            this.variable_btnReloadCDRFile.Text = "Reload CDR File";
            this.variable_btnReloadCDRFile.Click += new System.EventHandler(this.BtnChangeInputCDR_Click);
            // 
            // variable_btnChangeExcelFile
            // 
            this.variable_btnChangeExcelFile.Name = "variable_btnChangeExcelFile";
            this.variable_btnChangeExcelFile.Size = new Size(166, 32);
            this.variable_btnChangeExcelFile.TabIndex = 3;
            this.variable_btnChangeExcelFile.Tag = "mn";
            this.variable_btnChangeExcelFile.Text = "Change Excel File";
            this.variable_btnChangeExcelFile.Click += new System.EventHandler(this.BtnChangeExcelFile_Click);
            // 
            // variable_btnReloadExcelData
            // 
            this.variable_btnReloadExcelData.Name = "variable_btnReloadExcelData";
            this.variable_btnReloadExcelData.Size = new Size(166, 32);
            this.variable_btnReloadExcelData.TabIndex = 4;
            this.variable_btnReloadExcelData.Tag = "mn";
            this.variable_btnReloadExcelData.Text = "Reload Excel Data";
            this.variable_btnReloadExcelData.Click += new System.EventHandler(this.BtnReloadExcelData_Click);
            // 
            // variable_btnUpdateColors
            // 
            this.variable_btnUpdateColors.Name = "variable_btnUpdateColors";
            this.variable_btnUpdateColors.Size = new Size(134, 32);
            this.variable_btnUpdateColors.TabIndex = 5;
            this.variable_btnUpdateColors.Tag = "mn";
            this.variable_btnUpdateColors.Text = "Update Colors";
            this.variable_btnUpdateColors.Click += new System.EventHandler(this.BtnUpdateColors_Click);
            // 
            // variable_btnApplyNesting
            // 
            this.variable_btnApplyNesting.Name = "variable_btnApplyNesting";
            this.variable_btnApplyNesting.Size = new Size(102, 32);
            this.variable_btnApplyNesting.TabIndex = 6;
            this.variable_btnApplyNesting.Tag = "mb";
            this.variable_btnApplyNesting.Text = "Apply VDP";
            this.variable_btnApplyNesting.Click += new System.EventHandler(this.BtnApplyNesting_Click);
            // 
            // variable_btnSaveData
            // 
            this.variable_btnSaveData.Name = "variable_btnSaveData";
            this.variable_btnSaveData.Size = new Size(102, 32);
            this.variable_btnSaveData.TabIndex = 7;
            this.variable_btnSaveData.Tag = "mb";
            this.variable_btnSaveData.Text = "Save File";
            this.variable_btnSaveData.Click += new System.EventHandler(this.BtnSaveData_Click);
            // 
            // variable_btnGotoMediaFItting
            // 
            this.variable_btnGotoMediaFItting.Name = "variable_btnGotoMediaFItting";
            this.variable_btnGotoMediaFItting.Size = new Size(182, 32);
            this.variable_btnGotoMediaFItting.TabIndex = 8;
            this.variable_btnGotoMediaFItting.Tag = "mn";
            this.variable_btnGotoMediaFItting.Text = "Go to Media Nesting";
            this.variable_btnGotoMediaFItting.Click += new System.EventHandler(this.BtnGotoMediaFItting_Click);
            // 
            // variable_btnGotoExport
            // 
            this.variable_btnGotoExport.Name = "variable_btnGotoExport";
            this.variable_btnGotoExport.Size = new Size(126, 32);
            this.variable_btnGotoExport.TabIndex = 9;
            this.variable_btnGotoExport.Tag = "mn";
            this.variable_btnGotoExport.Text = "Go to Export";
            this.variable_btnGotoExport.Click += new System.EventHandler(this.BtnGotoExport_Click);
            // 
            // variable_flp01
            // 
            this.variable_flp01.AutoSize = true;
            this.variable_flp01.Controls.Add(this.variable_btn01);
            this.variable_flp01.Controls.Add(this.variable_llblCDRFile);
            this.variable_flp01.Controls.Add(this.variable_btn03);
            this.variable_flp01.Controls.Add(this.variable_llblOuputCDRFile);
            this.variable_flp01.Controls.Add(this.variable_btn02);
            this.variable_flp01.Controls.Add(this.variable_llblExcelFile);
            this.variable_flp01.Controls.Add(this.variable_lblExcelFileInfo);
            this.variable_flp01.Dock = DockStyle.Top;
            this.variable_flp01.Name = "variable_flp01";
            this.variable_flp01.TabIndex = 3;
            // 
            // variable_btn01
            // 
            this.variable_btn01.Name = "variable_btn01";
            this.variable_btn01.Size = new Size(110, 32);
            this.variable_btn01.TabIndex = 0;
            this.variable_btn01.Tag = "mt";
            this.variable_btn01.Text = "CDR File:";
            this.variable_btn01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_llblCDRFile
            // 
            this.variable_llblCDRFile.AutoEllipsis = true;
            this.variable_llblCDRFile.Name = "variable_llblCDRFile";
            this.variable_llblCDRFile.Size = new Size(280, 32);
            this.variable_llblCDRFile.TabIndex = 1;
            this.variable_llblCDRFile.Tag = "lnk";
            this.variable_llblCDRFile.Text = "None";
            this.variable_llblCDRFile.TextAlign = ContentAlignment.MiddleLeft;
            this.variable_llblCDRFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // variable_btn03
            // 
            this.variable_btn03.Name = "variable_btn03";
            this.variable_btn03.Size = new Size(110, 32);
            this.variable_btn03.TabIndex = 2;
            this.variable_btn03.Tag = "mt";
            this.variable_btn03.Text = "Output File:";
            this.variable_btn03.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_llblOuputCDRFile
            // 
            this.variable_llblOuputCDRFile.AutoEllipsis = true;
            this.variable_llblOuputCDRFile.Name = "variable_llblOuputCDRFile";
            this.variable_llblOuputCDRFile.Size = new Size(280, 32);
            this.variable_llblOuputCDRFile.TabIndex = 3;
            this.variable_llblOuputCDRFile.Tag = "lnk";
            this.variable_llblOuputCDRFile.Text = "None";
            this.variable_llblOuputCDRFile.TextAlign = ContentAlignment.MiddleLeft;
            this.variable_llblOuputCDRFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // variable_btn02
            // 
            this.variable_btn02.Name = "variable_btn02";
            this.variable_btn02.Size = new Size(110, 32);
            this.variable_btn02.TabIndex = 4;
            this.variable_btn02.Tag = "mt";
            this.variable_btn02.Text = "Excel File:";
            this.variable_btn02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_llblExcelFile
            // 
            this.variable_llblExcelFile.AutoEllipsis = true;
            this.variable_llblExcelFile.Name = "variable_llblExcelFile";
            this.variable_llblExcelFile.Size = new Size(280, 32);
            this.variable_llblExcelFile.TabIndex = 5;
            this.variable_llblExcelFile.Tag = "lnk";
            this.variable_llblExcelFile.Text = "None";
            this.variable_llblExcelFile.TextAlign = ContentAlignment.MiddleLeft;
            this.variable_llblExcelFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // variable_lblExcelFileInfo
            // 
            this.variable_lblExcelFileInfo.BackColor = Color.Gainsboro;
            this.variable_lblExcelFileInfo.BorderStyle = BorderStyle.FixedSingle;
            this.variable_lblExcelFileInfo.Name = "variable_lblExcelFileInfo";
            this.variable_lblExcelFileInfo.Size = new Size(600, 30);
            this.variable_lblExcelFileInfo.TabIndex = 6;
            this.variable_lblExcelFileInfo.Text = "";
            this.variable_lblExcelFileInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // variable_pbrProgress
            // 
            this.variable_pbrProgress.Dock = DockStyle.Bottom;
            this.variable_pbrProgress.Name = "variable_pbrProgress";
            this.variable_pbrProgress.Size = new Size(1260, 12);
            this.variable_pbrProgress.TabIndex = 4;
            // 
            // main_03_tpMediaNesting
            // 
            this.main_03_tpMediaNesting.Controls.Add(this.nesting_pnlMain);
            this.main_03_tpMediaNesting.Name = "main_03_tpMediaNesting";
            this.main_03_tpMediaNesting.Padding = new Padding(3);
            this.main_03_tpMediaNesting.TabIndex = 2;
            this.main_03_tpMediaNesting.Tag = "fp";
            this.main_03_tpMediaNesting.Text = "Media Nesting";
            // 
            // nesting_pnlMain
            // 
            this.nesting_pnlMain.Controls.Add(this.nesting_flpMediaNestingItems);
            this.nesting_pnlMain.Controls.Add(this.nesting_flpButtons02);
            this.nesting_pnlMain.Controls.Add(this.nesting_flpButtons01);
            this.nesting_pnlMain.Controls.Add(this.nesting_pbrProgress);
            this.nesting_pnlMain.Dock = DockStyle.Fill;
            this.nesting_pnlMain.Name = "nesting_pnlMain";
            this.nesting_pnlMain.TabIndex = 0;
            this.nesting_pnlMain.Tag = "cp";
            // 
            // nesting_flpMediaNestingItems
            // 
            this.nesting_flpMediaNestingItems.AutoScroll = true;
            this.nesting_flpMediaNestingItems.BorderStyle = BorderStyle.FixedSingle;
            this.nesting_flpMediaNestingItems.Dock = DockStyle.Fill;
            this.nesting_flpMediaNestingItems.Name = "nesting_flpMediaNestingItems";
            this.nesting_flpMediaNestingItems.TabIndex = 0;
            // 
            // nesting_flpButtons02
            // 
            this.nesting_flpButtons02.AutoSize = true;
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnChangeCDRFile);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnProcessCDRFile);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnResetGroups);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnCombineSimilar);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnCombineSameSize);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnAll);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnBulkRotationSet);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnPerformMediaNesting);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnPerformCombineMediaNesting);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnApplyChanges);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnGotoExport);
            this.nesting_flpButtons02.Controls.Add(this.nesting_btnManageProfiles);
            this.nesting_flpButtons02.Dock = DockStyle.Top;
            this.nesting_flpButtons02.Name = "nesting_flpButtons02";
            this.nesting_flpButtons02.TabIndex = 1;
            // 
            // nesting_btnChangeCDRFile
            // 
            this.nesting_btnChangeCDRFile.Name = "nesting_btnChangeCDRFile";
            this.nesting_btnChangeCDRFile.Size = new Size(150, 32);
            this.nesting_btnChangeCDRFile.TabIndex = 0;
            this.nesting_btnChangeCDRFile.Tag = "mn";
            this.nesting_btnChangeCDRFile.Text = "Change CDR File";
            this.nesting_btnChangeCDRFile.Click += new System.EventHandler(this.Nesting_btnChangeCDRFile_Click);
            // 
            // nesting_btnProcessCDRFile
            // 
            this.nesting_btnProcessCDRFile.Name = "nesting_btnProcessCDRFile";
            this.nesting_btnProcessCDRFile.Size = new Size(158, 32);
            this.nesting_btnProcessCDRFile.TabIndex = 1;
            this.nesting_btnProcessCDRFile.Tag = "mb";
            this.nesting_btnProcessCDRFile.Text = "Process CDR File";
            this.nesting_btnProcessCDRFile.Click += new System.EventHandler(this.Nesting_btnProcessCDRFile_Click);
            // 
            // nesting_btnResetGroups
            // 
            this.nesting_btnResetGroups.Name = "nesting_btnResetGroups";
            this.nesting_btnResetGroups.Size = new Size(126, 32);
            this.nesting_btnResetGroups.TabIndex = 2;
            this.nesting_btnResetGroups.Tag = "mn";
            this.nesting_btnResetGroups.Text = "Reset Groups";
            this.nesting_btnResetGroups.Click += new System.EventHandler(this.BtnResetGroups_Click);
            // 
            // nesting_btnCombineSimilar
            // 
            this.nesting_btnCombineSimilar.Name = "nesting_btnCombineSimilar";
            this.nesting_btnCombineSimilar.Size = new Size(150, 32);
            this.nesting_btnCombineSimilar.TabIndex = 3;
            this.nesting_btnCombineSimilar.Tag = "mn";
            this.nesting_btnCombineSimilar.Text = "Combine Similar";
            this.nesting_btnCombineSimilar.Click += new System.EventHandler(this.Nesting_btnCombineSimilar_Click);
            // 
            // nesting_btnCombineSameSize
            // 
            this.nesting_btnCombineSameSize.Name = "nesting_btnCombineSameSize";
            this.nesting_btnCombineSameSize.Size = new Size(166, 32);
            this.nesting_btnCombineSameSize.TabIndex = 4;
            this.nesting_btnCombineSameSize.Tag = "mn";
            this.nesting_btnCombineSameSize.Text = "Combine Same Size";
            this.nesting_btnCombineSameSize.Click += new System.EventHandler(this.Nesting_btnCombineSameSize_Click);
            // 
            // nesting_btnAll
            // 
            this.nesting_btnAll.Name = "nesting_btnAll";
            this.nesting_btnAll.Size = new Size(118, 32);
            this.nesting_btnAll.TabIndex = 5;
            this.nesting_btnAll.Tag = "mn";
            this.nesting_btnAll.Text = "Combine All";
            this.nesting_btnAll.Click += new System.EventHandler(this.Nesting_btnAll_Click);
            // 
            // nesting_btnBulkRotationSet
            // 
            this.nesting_btnBulkRotationSet.Name = "nesting_btnBulkRotationSet";
            this.nesting_btnBulkRotationSet.Size = new Size(134, 32);
            this.nesting_btnBulkRotationSet.TabIndex = 6;
            this.nesting_btnBulkRotationSet.Tag = "mn";
            this.nesting_btnBulkRotationSet.Text = "Bulk Rotation";
            this.nesting_btnBulkRotationSet.Click += new System.EventHandler(this.Nesting_btnBulkRotationSet_Click);
            // 
            // nesting_btnPerformMediaNesting
            // 
            this.nesting_btnPerformMediaNesting.Name = "nesting_btnPerformMediaNesting";
            this.nesting_btnPerformMediaNesting.Size = new Size(134, 32);
            this.nesting_btnPerformMediaNesting.TabIndex = 7;
            this.nesting_btnPerformMediaNesting.Tag = "mb";
            this.nesting_btnPerformMediaNesting.Text = "Media Nesting";
            this.nesting_btnPerformMediaNesting.Click += new System.EventHandler(this.Nesting_btnPerformMediaNesting_Click);
            // 
            // nesting_btnPerformCombineMediaNesting
            // 
            this.nesting_btnPerformCombineMediaNesting.Name = "nesting_btnPerformCombineMediaNesting";
            this.nesting_btnPerformCombineMediaNesting.Size = new Size(158, 32);
            this.nesting_btnPerformCombineMediaNesting.TabIndex = 8;
            this.nesting_btnPerformCombineMediaNesting.Tag = "mb";
            this.nesting_btnPerformCombineMediaNesting.Text = "Combined Nesting";
            this.nesting_btnPerformCombineMediaNesting.Click += new System.EventHandler(this.Nesting_btnPerformCombineMediaNesting_Click);
            // 
            // nesting_btnApplyChanges
            // 
            this.nesting_btnApplyChanges.Name = "nesting_btnApplyChanges";
            this.nesting_btnApplyChanges.Size = new Size(134, 32);
            this.nesting_btnApplyChanges.TabIndex = 9;
            this.nesting_btnApplyChanges.Tag = "mb";
            this.nesting_btnApplyChanges.Text = "Save CDR File";
            this.nesting_btnApplyChanges.Click += new System.EventHandler(this.Nesting_btnApplyChanges_Click);
            // 
            // nesting_btnGotoExport
            // 
            this.nesting_btnGotoExport.Name = "nesting_btnGotoExport";
            this.nesting_btnGotoExport.Size = new Size(126, 32);
            this.nesting_btnGotoExport.TabIndex = 10;
            this.nesting_btnGotoExport.Tag = "mn";
            this.nesting_btnGotoExport.Text = "Go to Export";
            this.nesting_btnGotoExport.Click += new System.EventHandler(this.Nesting_btnGotoExport_Click);
            // 
            // nesting_btnManageProfiles
            // 
            this.nesting_btnManageProfiles.Name = "nesting_btnManageProfiles";
            this.nesting_btnManageProfiles.Size = new Size(158, 32);
            this.nesting_btnManageProfiles.TabIndex = 11;
            this.nesting_btnManageProfiles.Tag = "mn";
            this.nesting_btnManageProfiles.Text = "Nesting Profiles";
            this.nesting_btnManageProfiles.Click += new System.EventHandler(this.Nesting_btnManageProfiles_Click);
            // 
            // nesting_flpButtons01
            // 
            this.nesting_flpButtons01.AutoSize = true;
            this.nesting_flpButtons01.Controls.Add(this.nesting_btn01);
            this.nesting_flpButtons01.Controls.Add(this.Nesting_lblNestingInput);
            this.nesting_flpButtons01.Controls.Add(this.nesting_btn02);
            this.nesting_flpButtons01.Controls.Add(this.Nesting_lblNestingOutput);
            this.nesting_flpButtons01.Dock = DockStyle.Top;
            this.nesting_flpButtons01.Name = "nesting_flpButtons01";
            this.nesting_flpButtons01.TabIndex = 2;
            // 
            // nesting_btn01
            // 
            this.nesting_btn01.Name = "nesting_btn01";
            this.nesting_btn01.Size = new Size(140, 32);
            this.nesting_btn01.TabIndex = 0;
            this.nesting_btn01.Tag = "mt";
            this.nesting_btn01.Text = "Input CDR File:";
            this.nesting_btn01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Nesting_lblNestingInput
            // 
            this.Nesting_lblNestingInput.AutoEllipsis = true;
            this.Nesting_lblNestingInput.Name = "Nesting_lblNestingInput";
            this.Nesting_lblNestingInput.Size = new Size(430, 32);
            this.Nesting_lblNestingInput.TabIndex = 1;
            this.Nesting_lblNestingInput.Tag = "lnk";
            this.Nesting_lblNestingInput.Text = "None";
            this.Nesting_lblNestingInput.TextAlign = ContentAlignment.MiddleLeft;
            this.Nesting_lblNestingInput.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // nesting_btn02
            // 
            this.nesting_btn02.Name = "nesting_btn02";
            this.nesting_btn02.Size = new Size(140, 32);
            this.nesting_btn02.TabIndex = 2;
            this.nesting_btn02.Tag = "mt";
            this.nesting_btn02.Text = "Output File:";
            this.nesting_btn02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Nesting_lblNestingOutput
            // 
            this.Nesting_lblNestingOutput.AutoEllipsis = true;
            this.Nesting_lblNestingOutput.Name = "Nesting_lblNestingOutput";
            this.Nesting_lblNestingOutput.Size = new Size(430, 32);
            this.Nesting_lblNestingOutput.TabIndex = 3;
            this.Nesting_lblNestingOutput.Tag = "lnk";
            this.Nesting_lblNestingOutput.Text = "None";
            this.Nesting_lblNestingOutput.TextAlign = ContentAlignment.MiddleLeft;
            this.Nesting_lblNestingOutput.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // nesting_pbrProgress
            // 
            this.nesting_pbrProgress.Dock = DockStyle.Bottom;
            this.nesting_pbrProgress.Name = "nesting_pbrProgress";
            this.nesting_pbrProgress.Size = new Size(1260, 12);
            this.nesting_pbrProgress.TabIndex = 3;
            // 
            // main_04_tpExport
            // 
            this.main_04_tpExport.Controls.Add(this.export_pnlMain);
            this.main_04_tpExport.Name = "main_04_tpExport";
            this.main_04_tpExport.Padding = new Padding(3);
            this.main_04_tpExport.TabIndex = 3;
            this.main_04_tpExport.Tag = "fp";
            this.main_04_tpExport.Text = "Export";
            // 
            // export_pnlMain
            // 
            this.export_pnlMain.Controls.Add(this.export_flpPreviewData);
            this.export_pnlMain.Controls.Add(this.export_flpStats);
            this.export_pnlMain.Controls.Add(this.export_flpButtons03);
            this.export_pnlMain.Controls.Add(this.export_flpButtons02);
            this.export_pnlMain.Controls.Add(this.export_flpButtons01);
            this.export_pnlMain.Controls.Add(this.export_pbrProgress);
            this.export_pnlMain.Dock = DockStyle.Fill;
            this.export_pnlMain.Name = "export_pnlMain";
            this.export_pnlMain.TabIndex = 0;
            this.export_pnlMain.Tag = "cp";
            // 
            // export_flpPreviewData
            // 
            this.export_flpPreviewData.AutoScroll = true;
            this.export_flpPreviewData.BorderStyle = BorderStyle.FixedSingle;
            this.export_flpPreviewData.Dock = DockStyle.Fill;
            this.export_flpPreviewData.Name = "export_flpPreviewData";
            this.export_flpPreviewData.TabIndex = 0;
            // 
            // export_flpStats
            // 
            this.export_flpStats.AutoSize = true;
            this.export_flpStats.Controls.Add(this.export_btn03);
            this.export_flpStats.Controls.Add(this.export_btnNumberOfFiles);
            this.export_flpStats.Controls.Add(this.export_btn04);
            this.export_flpStats.Controls.Add(this.export_txtTotalWidth);
            this.export_flpStats.Controls.Add(this.export_btn05);
            this.export_flpStats.Controls.Add(this.export_btnTotalLength);
            this.export_flpStats.Controls.Add(this.export_btn06);
            this.export_flpStats.Controls.Add(this.export_btnTotalMediaUsage);
            this.export_flpStats.Controls.Add(this.export_btn07);
            this.export_flpStats.Controls.Add(this.export_btnTotalSquareFeet);
            this.export_flpStats.Dock = DockStyle.Top;
            this.export_flpStats.Name = "export_flpStats";
            this.export_flpStats.TabIndex = 1;
            // 
            // export_btn03
            // 
            this.export_btn03.Name = "export_btn03";
            this.export_btn03.Size = new Size(70, 32);
            this.export_btn03.TabIndex = 0;
            this.export_btn03.Tag = "mt";
            this.export_btn03.Text = "Files:";
            this.export_btn03.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnNumberOfFiles
            // 
            this.export_btnNumberOfFiles.Name = "export_btnNumberOfFiles";
            this.export_btnNumberOfFiles.Size = new Size(80, 32);
            this.export_btnNumberOfFiles.TabIndex = 1;
            this.export_btnNumberOfFiles.Tag = "md";
            this.export_btnNumberOfFiles.Text = "0";
            // 
            // export_btn04
            // 
            this.export_btn04.Name = "export_btn04";
            this.export_btn04.Size = new Size(110, 32);
            this.export_btn04.TabIndex = 2;
            this.export_btn04.Tag = "mt";
            this.export_btn04.Text = "Total Width:";
            this.export_btn04.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_txtTotalWidth
            // 
            this.export_txtTotalWidth.Name = "export_txtTotalWidth";
            this.export_txtTotalWidth.Size = new Size(90, 30);
            this.export_txtTotalWidth.TabIndex = 3;
            this.export_txtTotalWidth.Tag = "txt";
            this.export_txtTotalWidth.Text = "0";
            // 
            // export_btn05
            // 
            this.export_btn05.Name = "export_btn05";
            this.export_btn05.Size = new Size(120, 32);
            this.export_btn05.TabIndex = 4;
            this.export_btn05.Tag = "mt";
            this.export_btn05.Text = "Total Length:";
            this.export_btn05.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnTotalLength
            // 
            this.export_btnTotalLength.Name = "export_btnTotalLength";
            this.export_btnTotalLength.Size = new Size(110, 32);
            this.export_btnTotalLength.TabIndex = 5;
            this.export_btnTotalLength.Tag = "md";
            this.export_btnTotalLength.Text = "0";
            // 
            // export_btn06
            // 
            this.export_btn06.Name = "export_btn06";
            this.export_btn06.Size = new Size(120, 32);
            this.export_btn06.TabIndex = 6;
            this.export_btn06.Tag = "mt";
            this.export_btn06.Text = "Media Usage:";
            this.export_btn06.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnTotalMediaUsage
            // 
            this.export_btnTotalMediaUsage.Name = "export_btnTotalMediaUsage";
            this.export_btnTotalMediaUsage.Size = new Size(110, 32);
            this.export_btnTotalMediaUsage.TabIndex = 7;
            this.export_btnTotalMediaUsage.Tag = "md";
            this.export_btnTotalMediaUsage.Text = "0";
            // 
            // export_btn07
            // 
            this.export_btn07.Name = "export_btn07";
            this.export_btn07.Size = new Size(120, 32);
            this.export_btn07.TabIndex = 8;
            this.export_btn07.Tag = "mt";
            this.export_btn07.Text = "Square Feet:";
            this.export_btn07.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnTotalSquareFeet
            // 
            this.export_btnTotalSquareFeet.Name = "export_btnTotalSquareFeet";
            this.export_btnTotalSquareFeet.Size = new Size(110, 32);
            this.export_btnTotalSquareFeet.TabIndex = 9;
            this.export_btnTotalSquareFeet.Tag = "md";
            this.export_btnTotalSquareFeet.Text = "0";
            // 
            // export_flpButtons03
            // 
            this.export_flpButtons03.AutoSize = true;
            this.export_flpButtons03.Controls.Add(this.export_btn08);
            this.export_flpButtons03.Controls.Add(this.export_nudExportResolution);
            this.export_flpButtons03.Controls.Add(this.export_btn10);
            this.export_flpButtons03.Controls.Add(this.export_btnAllowedInfo);
            this.export_flpButtons03.Dock = DockStyle.Top;
            this.export_flpButtons03.Name = "export_flpButtons03";
            this.export_flpButtons03.TabIndex = 2;
            // 
            // export_btn08
            // 
            this.export_btn08.Name = "export_btn08";
            this.export_btn08.Size = new Size(150, 32);
            this.export_btn08.TabIndex = 0;
            this.export_btn08.Tag = "mt";
            this.export_btn08.Text = "Resolution (DPI):";
            this.export_btn08.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_nudExportResolution
            // 
            this.export_nudExportResolution.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.export_nudExportResolution.Minimum = new decimal(new int[] { 72, 0, 0, 0 });
            this.export_nudExportResolution.Name = "export_nudExportResolution";
            this.export_nudExportResolution.Size = new Size(90, 30);
            this.export_nudExportResolution.TabIndex = 1;
            this.export_nudExportResolution.Tag = "nud";
            this.export_nudExportResolution.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // export_btn10
            // 
            this.export_btn10.Name = "export_btn10";
            this.export_btn10.Size = new Size(100, 32);
            this.export_btn10.TabIndex = 2;
            this.export_btn10.Tag = "mt";
            this.export_btn10.Text = "DPI Limit:";
            this.export_btn10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnAllowedInfo
            // 
            this.export_btnAllowedInfo.Name = "export_btnAllowedInfo";
            this.export_btnAllowedInfo.Size = new Size(126, 32);
            this.export_btnAllowedInfo.TabIndex = 3;
            this.export_btnAllowedInfo.Tag = "mn";
            this.export_btnAllowedInfo.Text = "Allowed Info";
            this.export_btnAllowedInfo.Click += new System.EventHandler(this.Export_btnAllowedInfo_Click);
            // 
            // export_flpButtons02
            // 
            this.export_flpButtons02.AutoSize = true;
            this.export_flpButtons02.Controls.Add(this.export_btnProcessFile);
            this.export_flpButtons02.Controls.Add(this.export_btnPerformExporting);
            this.export_flpButtons02.Controls.Add(this.export_btn09);
            this.export_flpButtons02.Controls.Add(this.export_btnGenerateJPG);
            this.export_flpButtons02.Controls.Add(this.export_btnGeneratePdf);
            this.export_flpButtons02.Controls.Add(this.export_btnGenerateTiff);
            this.export_flpButtons02.Controls.Add(this.export_btnGenerateEps);
            this.export_flpButtons02.Controls.Add(this.export_btnGenerateBill);
            this.export_flpButtons02.Controls.Add(this.export_btnGotoHotFolder);
            this.export_flpButtons02.Dock = DockStyle.Top;
            this.export_flpButtons02.Name = "export_flpButtons02";
            this.export_flpButtons02.TabIndex = 3;
            // 
            // export_btnProcessFile
            // 
            this.export_btnProcessFile.Name = "export_btnProcessFile";
            this.export_btnProcessFile.Size = new Size(126, 32);
            this.export_btnProcessFile.TabIndex = 0;
            this.export_btnProcessFile.Tag = "mb";
            this.export_btnProcessFile.Text = "Process File";
            this.export_btnProcessFile.Click += new System.EventHandler(this.Export_btnProcessFile_Click);
            // 
            // export_btnPerformExporting
            // 
            this.export_btnPerformExporting.Name = "export_btnPerformExporting";
            this.export_btnPerformExporting.Size = new Size(166, 32);
            this.export_btnPerformExporting.TabIndex = 1;
            this.export_btnPerformExporting.Tag = "mb";
            this.export_btnPerformExporting.Text = "Perform Exporting";
            this.export_btnPerformExporting.Click += new System.EventHandler(this.Export_btnPerformExporting_Click);
            // 
            // export_btn09
            // 
            this.export_btn09.Name = "export_btn09";
            this.export_btn09.Size = new Size(100, 32);
            this.export_btn09.TabIndex = 2;
            this.export_btn09.Tag = "mt";
            this.export_btn09.Text = "Generate:";
            this.export_btn09.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnGenerateJPG
            // 
            this.export_btnGenerateJPG.Name = "export_btnGenerateJPG";
            this.export_btnGenerateJPG.Size = new Size(100, 32);
            this.export_btnGenerateJPG.TabIndex = 3;
            this.export_btnGenerateJPG.Tag = "mb";
            this.export_btnGenerateJPG.Text = "JPG";
            this.export_btnGenerateJPG.Click += new System.EventHandler(this.Export_btnGenerateJPG_Click);
            // 
            // export_btnGeneratePdf
            // 
            this.export_btnGeneratePdf.Name = "export_btnGeneratePdf";
            this.export_btnGeneratePdf.Size = new Size(100, 32);
            this.export_btnGeneratePdf.TabIndex = 4;
            this.export_btnGeneratePdf.Tag = "mb";
            this.export_btnGeneratePdf.Text = "PDF";
            this.export_btnGeneratePdf.Click += new System.EventHandler(this.Export_btnGeneratePdf_Click);
            // 
            // export_btnGenerateTiff
            // 
            this.export_btnGenerateTiff.Name = "export_btnGenerateTiff";
            this.export_btnGenerateTiff.Size = new Size(100, 32);
            this.export_btnGenerateTiff.TabIndex = 5;
            this.export_btnGenerateTiff.Tag = "mb";
            this.export_btnGenerateTiff.Text = "TIFF";
            this.export_btnGenerateTiff.Click += new System.EventHandler(this.Export_btnGenerateTiff_Click);
            // 
            // export_btnGenerateEps
            // 
            this.export_btnGenerateEps.Name = "export_btnGenerateEps";
            this.export_btnGenerateEps.Size = new Size(100, 32);
            this.export_btnGenerateEps.TabIndex = 6;
            this.export_btnGenerateEps.Tag = "mb";
            this.export_btnGenerateEps.Text = "EPS";
            this.export_btnGenerateEps.Click += new System.EventHandler(this.Export_btnGenerateEps_Click);
            // 
            // export_btnGenerateBill
            // 
            this.export_btnGenerateBill.Name = "export_btnGenerateBill";
            this.export_btnGenerateBill.Size = new Size(100, 32);
            this.export_btnGenerateBill.TabIndex = 7;
            this.export_btnGenerateBill.Tag = "mn";
            this.export_btnGenerateBill.Text = "Bill";
            this.export_btnGenerateBill.Click += new System.EventHandler(this.Export_btnGenerateBill_Click);
            // 
            // export_btnGotoHotFolder
            // 
            this.export_btnGotoHotFolder.Name = "export_btnGotoHotFolder";
            this.export_btnGotoHotFolder.Size = new Size(158, 32);
            this.export_btnGotoHotFolder.TabIndex = 8;
            this.export_btnGotoHotFolder.Tag = "mn";
            this.export_btnGotoHotFolder.Text = "Go to Hot Folder";
            this.export_btnGotoHotFolder.Click += new System.EventHandler(this.Export_btnGotoHotFolder_Click);
            // 
            // export_flpButtons01
            // 
            this.export_flpButtons01.AutoSize = true;
            this.export_flpButtons01.Controls.Add(this.export_btn01);
            this.export_flpButtons01.Controls.Add(this.export_llblInputCDRFile);
            this.export_flpButtons01.Controls.Add(this.export_btnChangeCDRFile);
            this.export_flpButtons01.Controls.Add(this.export_btn02);
            this.export_flpButtons01.Controls.Add(this.export_llblOutputFolder);
            this.export_flpButtons01.Controls.Add(this.export_btnChangeOutputFolder);
            this.export_flpButtons01.Dock = DockStyle.Top;
            this.export_flpButtons01.Name = "export_flpButtons01";
            this.export_flpButtons01.TabIndex = 4;
            // 
            // export_btn01
            // 
            this.export_btn01.Name = "export_btn01";
            this.export_btn01.Size = new Size(140, 32);
            this.export_btn01.TabIndex = 0;
            this.export_btn01.Tag = "mt";
            this.export_btn01.Text = "Input CDR File:";
            this.export_btn01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_llblInputCDRFile
            // 
            this.export_llblInputCDRFile.AutoEllipsis = true;
            this.export_llblInputCDRFile.Name = "export_llblInputCDRFile";
            this.export_llblInputCDRFile.Size = new Size(300, 32);
            this.export_llblInputCDRFile.TabIndex = 1;
            this.export_llblInputCDRFile.Tag = "lnk";
            this.export_llblInputCDRFile.Text = "None";
            this.export_llblInputCDRFile.TextAlign = ContentAlignment.MiddleLeft;
            this.export_llblInputCDRFile.Click += new System.EventHandler(this.LlblCDRFile_Click);
            // 
            // export_btnChangeCDRFile
            // 
            this.export_btnChangeCDRFile.Name = "export_btnChangeCDRFile";
            this.export_btnChangeCDRFile.Size = new Size(100, 32);
            this.export_btnChangeCDRFile.TabIndex = 2;
            this.export_btnChangeCDRFile.Tag = "mn";
            this.export_btnChangeCDRFile.Text = "Change";
            this.export_btnChangeCDRFile.Click += new System.EventHandler(this.Export_btnChangeCDRFile_Click);
            // 
            // export_btn02
            // 
            this.export_btn02.Name = "export_btn02";
            this.export_btn02.Size = new Size(140, 32);
            this.export_btn02.TabIndex = 3;
            this.export_btn02.Tag = "mt";
            this.export_btn02.Text = "Output Folder:";
            this.export_btn02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_llblOutputFolder
            // 
            this.export_llblOutputFolder.AutoEllipsis = true;
            this.export_llblOutputFolder.Name = "export_llblOutputFolder";
            this.export_llblOutputFolder.Size = new Size(300, 32);
            this.export_llblOutputFolder.TabIndex = 4;
            this.export_llblOutputFolder.Tag = "lnk";
            this.export_llblOutputFolder.Text = "None";
            this.export_llblOutputFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // export_btnChangeOutputFolder
            // 
            this.export_btnChangeOutputFolder.Name = "export_btnChangeOutputFolder";
            this.export_btnChangeOutputFolder.Size = new Size(100, 32);
            this.export_btnChangeOutputFolder.TabIndex = 5;
            this.export_btnChangeOutputFolder.Tag = "mn";
            this.export_btnChangeOutputFolder.Text = "Change";
            this.export_btnChangeOutputFolder.Click += new System.EventHandler(this.Export_btnChangeOutputFolder_Click);
            // 
            // export_pbrProgress
            // 
            this.export_pbrProgress.Dock = DockStyle.Bottom;
            this.export_pbrProgress.Name = "export_pbrProgress";
            this.export_pbrProgress.Size = new Size(1260, 12);
            this.export_pbrProgress.TabIndex = 5;
            // 
            // main_05_tpHotFolder
            // 
            this.main_05_tpHotFolder.Controls.Add(this.hot_pnlMain);
            this.main_05_tpHotFolder.Name = "main_05_tpHotFolder";
            this.main_05_tpHotFolder.Padding = new Padding(3);
            this.main_05_tpHotFolder.TabIndex = 4;
            this.main_05_tpHotFolder.Tag = "fp";
            this.main_05_tpHotFolder.Text = "Hot Folder";
            // 
            // hot_pnlMain
            // 
            this.hot_pnlMain.Controls.Add(this.hot_flpFiles);
            this.hot_pnlMain.Controls.Add(this.hot_pnl01);
            this.hot_pnlMain.Dock = DockStyle.Fill;
            this.hot_pnlMain.Name = "hot_pnlMain";
            this.hot_pnlMain.TabIndex = 0;
            this.hot_pnlMain.Tag = "cp";
            // 
            // hot_flpFiles
            // 
            this.hot_flpFiles.AutoScroll = true;
            this.hot_flpFiles.BorderStyle = BorderStyle.FixedSingle;
            this.hot_flpFiles.Dock = DockStyle.Fill;
            this.hot_flpFiles.Name = "hot_flpFiles";
            this.hot_flpFiles.TabIndex = 0;
            // 
            // hot_pnl01
            // 
            this.hot_pnl01.Controls.Add(this.hot_btn01);
            this.hot_pnl01.Controls.Add(this.hot_llblSourceFolderPath);
            this.hot_pnl01.Controls.Add(this.hot_btnChangeSourceFolder);
            this.hot_pnl01.Controls.Add(this.hot_btn02);
            this.hot_pnl01.Controls.Add(this.hot_llblHotFolderPath);
            this.hot_pnl01.Controls.Add(this.hot_btnChangeHotFolder);
            this.hot_pnl01.Controls.Add(this.hot_btn03);
            this.hot_pnl01.Controls.Add(this.hot_nudBatchSize);
            this.hot_pnl01.Controls.Add(this.hot_btn04);
            this.hot_pnl01.Controls.Add(this.hot_nudDelay);
            this.hot_pnl01.Controls.Add(this.hot_btnAnalyzeData);
            this.hot_pnl01.Controls.Add(this.hot_btnStartCopying);
            this.hot_pnl01.Controls.Add(this.hot_btnProcessNextBatch);
            this.hot_pnl01.Controls.Add(this.hot_lbl01);
            this.hot_pnl01.Controls.Add(this.hot_lblTotalFilesInFolder);
            this.hot_pnl01.Controls.Add(this.hot_lblGlobalProgress);
            this.hot_pnl01.Controls.Add(this.hot_pbrGlobalProgress);
            this.hot_pnl01.Controls.Add(this.hot_lblBatchProgress);
            this.hot_pnl01.Controls.Add(this.hot_pbrBatchProgress);
            this.hot_pnl01.Dock = DockStyle.Top;
            this.hot_pnl01.Name = "hot_pnl01";
            this.hot_pnl01.Size = new Size(1260, 205);
            this.hot_pnl01.TabIndex = 1;
            this.hot_pnl01.Tag = "cp";
            // 
            // hot_btn01
            // 
            this.hot_btn01.Location = new Point(3, 3);
            this.hot_btn01.Name = "hot_btn01";
            this.hot_btn01.Size = new Size(140, 32);
            this.hot_btn01.TabIndex = 0;
            this.hot_btn01.Tag = "mt";
            this.hot_btn01.Text = "Source Folder:";
            this.hot_btn01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_llblSourceFolderPath
            // 
            this.hot_llblSourceFolderPath.AutoEllipsis = true;
            this.hot_llblSourceFolderPath.Location = new Point(146, 3);
            this.hot_llblSourceFolderPath.Name = "hot_llblSourceFolderPath";
            this.hot_llblSourceFolderPath.Size = new Size(500, 32);
            this.hot_llblSourceFolderPath.TabIndex = 1;
            this.hot_llblSourceFolderPath.Tag = "lnk";
            this.hot_llblSourceFolderPath.Text = "None";
            this.hot_llblSourceFolderPath.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_btnChangeSourceFolder
            // 
            this.hot_btnChangeSourceFolder.Location = new Point(652, 3);
            this.hot_btnChangeSourceFolder.Name = "hot_btnChangeSourceFolder";
            this.hot_btnChangeSourceFolder.Size = new Size(200, 32);
            this.hot_btnChangeSourceFolder.TabIndex = 2;
            this.hot_btnChangeSourceFolder.Tag = "mn";
            this.hot_btnChangeSourceFolder.Text = "Change Source Folder";
            this.hot_btnChangeSourceFolder.Click += new System.EventHandler(this.Hot_btnChangeSourceFolder_Click);
            // 
            // hot_btn02
            // 
            this.hot_btn02.Location = new Point(3, 38);
            this.hot_btn02.Name = "hot_btn02";
            this.hot_btn02.Size = new Size(140, 32);
            this.hot_btn02.TabIndex = 3;
            this.hot_btn02.Tag = "mt";
            this.hot_btn02.Text = "Hot Folder:";
            this.hot_btn02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_llblHotFolderPath
            // 
            this.hot_llblHotFolderPath.AutoEllipsis = true;
            this.hot_llblHotFolderPath.Location = new Point(146, 38);
            this.hot_llblHotFolderPath.Name = "hot_llblHotFolderPath";
            this.hot_llblHotFolderPath.Size = new Size(500, 32);
            this.hot_llblHotFolderPath.TabIndex = 4;
            this.hot_llblHotFolderPath.Tag = "lnk";
            this.hot_llblHotFolderPath.Text = "None";
            this.hot_llblHotFolderPath.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_btnChangeHotFolder
            // 
            this.hot_btnChangeHotFolder.Location = new Point(652, 38);
            this.hot_btnChangeHotFolder.Name = "hot_btnChangeHotFolder";
            this.hot_btnChangeHotFolder.Size = new Size(200, 32);
            this.hot_btnChangeHotFolder.TabIndex = 5;
            this.hot_btnChangeHotFolder.Tag = "mn";
            this.hot_btnChangeHotFolder.Text = "Change Hot Folder";
            this.hot_btnChangeHotFolder.Click += new System.EventHandler(this.Hot_btnChangeHotFolder_Click);
            // 
            // hot_btn03
            // 
            this.hot_btn03.Location = new Point(3, 73);
            this.hot_btn03.Name = "hot_btn03";
            this.hot_btn03.Size = new Size(140, 32);
            this.hot_btn03.TabIndex = 6;
            this.hot_btn03.Tag = "mt";
            this.hot_btn03.Text = "Batch Size:";
            this.hot_btn03.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_nudBatchSize
            // 
            this.hot_nudBatchSize.Location = new Point(146, 74);
            this.hot_nudBatchSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.hot_nudBatchSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.hot_nudBatchSize.Name = "hot_nudBatchSize";
            this.hot_nudBatchSize.Size = new Size(90, 30);
            this.hot_nudBatchSize.TabIndex = 7;
            this.hot_nudBatchSize.Tag = "nud";
            this.hot_nudBatchSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // hot_btn04
            // 
            this.hot_btn04.Location = new Point(242, 73);
            this.hot_btn04.Name = "hot_btn04";
            this.hot_btn04.Size = new Size(140, 32);
            this.hot_btn04.TabIndex = 8;
            this.hot_btn04.Tag = "mt";
            this.hot_btn04.Text = "Delay (sec):";
            this.hot_btn04.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_nudDelay
            // 
            this.hot_nudDelay.Location = new Point(385, 74);
            this.hot_nudDelay.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.hot_nudDelay.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.hot_nudDelay.Name = "hot_nudDelay";
            this.hot_nudDelay.Size = new Size(90, 30);
            this.hot_nudDelay.TabIndex = 9;
            this.hot_nudDelay.Tag = "nud";
            this.hot_nudDelay.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // hot_btnAnalyzeData
            // 
            this.hot_btnAnalyzeData.Location = new Point(490, 73);
            this.hot_btnAnalyzeData.Name = "hot_btnAnalyzeData";
            this.hot_btnAnalyzeData.Size = new Size(150, 32);
            this.hot_btnAnalyzeData.TabIndex = 10;
            this.hot_btnAnalyzeData.Tag = "mb";
            this.hot_btnAnalyzeData.Text = "Analyze Data";
            this.hot_btnAnalyzeData.Click += new System.EventHandler(this.Hot_btnAnalyzeData_Click);
            // 
            // hot_btnStartCopying
            // 
            this.hot_btnStartCopying.Location = new Point(646, 73);
            this.hot_btnStartCopying.Name = "hot_btnStartCopying";
            this.hot_btnStartCopying.Size = new Size(150, 32);
            this.hot_btnStartCopying.TabIndex = 11;
            this.hot_btnStartCopying.Tag = "mb";
            this.hot_btnStartCopying.Text = "Start Copying";
            this.hot_btnStartCopying.Click += new System.EventHandler(this.Hot_btnStartCopying_Click);
            // 
            // hot_btnProcessNextBatch
            // 
            this.hot_btnProcessNextBatch.Location = new Point(802, 73);
            this.hot_btnProcessNextBatch.Name = "hot_btnProcessNextBatch";
            this.hot_btnProcessNextBatch.Size = new Size(180, 32);
            this.hot_btnProcessNextBatch.TabIndex = 12;
            this.hot_btnProcessNextBatch.Tag = "mb";
            this.hot_btnProcessNextBatch.Text = "Process Next Batch";
            this.hot_btnProcessNextBatch.Click += new System.EventHandler(this.Hot_btnProcessNextBatch_Click);
            // 
            // hot_lbl01
            // 
            this.hot_lbl01.BackColor = Color.Gainsboro;
            this.hot_lbl01.BorderStyle = BorderStyle.FixedSingle;
            this.hot_lbl01.Location = new Point(3, 108);
            this.hot_lbl01.Name = "hot_lbl01";
            this.hot_lbl01.Size = new Size(140, 30);
            this.hot_lbl01.TabIndex = 13;
            this.hot_lbl01.Text = "Files in Folder:";
            this.hot_lbl01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_lblTotalFilesInFolder
            // 
            this.hot_lblTotalFilesInFolder.BackColor = Color.Gainsboro;
            this.hot_lblTotalFilesInFolder.BorderStyle = BorderStyle.FixedSingle;
            this.hot_lblTotalFilesInFolder.Location = new Point(146, 108);
            this.hot_lblTotalFilesInFolder.Name = "hot_lblTotalFilesInFolder";
            this.hot_lblTotalFilesInFolder.Size = new Size(200, 30);
            this.hot_lblTotalFilesInFolder.TabIndex = 14;
            this.hot_lblTotalFilesInFolder.Text = "0";
            this.hot_lblTotalFilesInFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_lblGlobalProgress
            // 
            this.hot_lblGlobalProgress.BackColor = Color.Gainsboro;
            this.hot_lblGlobalProgress.BorderStyle = BorderStyle.FixedSingle;
            this.hot_lblGlobalProgress.Location = new Point(3, 141);
            this.hot_lblGlobalProgress.Name = "hot_lblGlobalProgress";
            this.hot_lblGlobalProgress.Size = new Size(380, 30);
            this.hot_lblGlobalProgress.TabIndex = 15;
            this.hot_lblGlobalProgress.Text = "";
            this.hot_lblGlobalProgress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_pbrGlobalProgress
            // 
            this.hot_pbrGlobalProgress.Location = new Point(389, 145);
            this.hot_pbrGlobalProgress.Name = "hot_pbrGlobalProgress";
            this.hot_pbrGlobalProgress.Size = new Size(593, 22);
            this.hot_pbrGlobalProgress.TabIndex = 16;
            // 
            // hot_lblBatchProgress
            // 
            this.hot_lblBatchProgress.BackColor = Color.Gainsboro;
            this.hot_lblBatchProgress.BorderStyle = BorderStyle.FixedSingle;
            this.hot_lblBatchProgress.Location = new Point(3, 172);
            this.hot_lblBatchProgress.Name = "hot_lblBatchProgress";
            this.hot_lblBatchProgress.Size = new Size(380, 30);
            this.hot_lblBatchProgress.TabIndex = 17;
            this.hot_lblBatchProgress.Text = "";
            this.hot_lblBatchProgress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hot_pbrBatchProgress
            // 
            this.hot_pbrBatchProgress.Location = new Point(389, 176);
            this.hot_pbrBatchProgress.Name = "hot_pbrBatchProgress";
            this.hot_pbrBatchProgress.Size = new Size(593, 22);
            this.hot_pbrBatchProgress.TabIndex = 18;
            // 
            // main_flpButtons02
            // 
            this.main_flpButtons02.AutoSize = true;
            this.main_flpButtons02.Controls.Add(this.main_btnSelectGrading);
            this.main_flpButtons02.Controls.Add(this.main_btnSelectVariableData);
            this.main_flpButtons02.Controls.Add(this.main_btnSelectMediaNesting);
            this.main_flpButtons02.Controls.Add(this.main_btnSelectExport);
            this.main_flpButtons02.Controls.Add(this.main_btnSelectHotFolder);
            this.main_flpButtons02.Dock = DockStyle.Top;
            this.main_flpButtons02.Name = "main_flpButtons02";
            this.main_flpButtons02.TabIndex = 1;
            this.main_flpButtons02.Tag = "tb";
            // 
            // main_btnSelectGrading
            // 
            this.main_btnSelectGrading.FlatStyle = FlatStyle.Flat;
            this.main_btnSelectGrading.Name = "main_btnSelectGrading";
            this.main_btnSelectGrading.Size = new Size(180, 36);
            this.main_btnSelectGrading.TabIndex = 0;
            this.main_btnSelectGrading.Text = "Grading";
            this.main_btnSelectGrading.Click += new System.EventHandler(this.BtnSelectGrading_Click);
            // 
            // main_btnSelectVariableData
            // 
            this.main_btnSelectVariableData.FlatStyle = FlatStyle.Flat;
            this.main_btnSelectVariableData.Name = "main_btnSelectVariableData";
            this.main_btnSelectVariableData.Size = new Size(180, 36);
            this.main_btnSelectVariableData.TabIndex = 1;
            this.main_btnSelectVariableData.Text = "Variable Data";
            this.main_btnSelectVariableData.Click += new System.EventHandler(this.BtnSelectVariableData_Click);
            // 
            // main_btnSelectMediaNesting
            // 
            this.main_btnSelectMediaNesting.FlatStyle = FlatStyle.Flat;
            this.main_btnSelectMediaNesting.Name = "main_btnSelectMediaNesting";
            this.main_btnSelectMediaNesting.Size = new Size(180, 36);
            this.main_btnSelectMediaNesting.TabIndex = 2;
            this.main_btnSelectMediaNesting.Text = "Media Nesting";
            this.main_btnSelectMediaNesting.Click += new System.EventHandler(this.BtnSelectMediaNesting_Click);
            // 
            // main_btnSelectExport
            // 
            this.main_btnSelectExport.FlatStyle = FlatStyle.Flat;
            this.main_btnSelectExport.Name = "main_btnSelectExport";
            this.main_btnSelectExport.Size = new Size(180, 36);
            this.main_btnSelectExport.TabIndex = 3;
            this.main_btnSelectExport.Text = "Export";
            this.main_btnSelectExport.Click += new System.EventHandler(this.BtnSelectExport_Click);
            // 
            // main_btnSelectHotFolder
            // 
            this.main_btnSelectHotFolder.FlatStyle = FlatStyle.Flat;
            this.main_btnSelectHotFolder.Name = "main_btnSelectHotFolder";
            this.main_btnSelectHotFolder.Size = new Size(180, 36);
            this.main_btnSelectHotFolder.TabIndex = 4;
            this.main_btnSelectHotFolder.Text = "Hot Folder";
            this.main_btnSelectHotFolder.Click += new System.EventHandler(this.BtnSelectHotFolder_Click);
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Bottom;
            this.button1.Name = "button1";
            this.button1.Size = new Size(1274, 28);
            this.button1.TabIndex = 2;
            this.button1.Tag = "mt";
            this.button1.Text = "Log";
            this.button1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // main_rtbLog
            // 
            this.main_rtbLog.Dock = DockStyle.Bottom;
            this.main_rtbLog.Name = "main_rtbLog";
            this.main_rtbLog.ReadOnly = true;
            this.main_rtbLog.Size = new Size(1274, 130);
            this.main_rtbLog.TabIndex = 3;
            this.main_rtbLog.Tag = "rtb";
            this.main_rtbLog.Text = "";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.main_lblCurrentStep);
            this.flowLayoutPanel1.Controls.Add(this.main_btnStopWork);
            this.flowLayoutPanel1.Controls.Add(this.main_lblHID);
            this.flowLayoutPanel1.Controls.Add(this.main_lblVersion);
            this.flowLayoutPanel1.Controls.Add(this.main_btnCorelInfo);
            this.flowLayoutPanel1.Controls.Add(this.main_btnSettings);
            this.flowLayoutPanel1.Controls.Add(this.main_btnTutorial);
            this.flowLayoutPanel1.Controls.Add(this.main_btnResetAll);
            this.flowLayoutPanel1.Controls.Add(this.main_btnCapture);
            this.flowLayoutPanel1.Controls.Add(this.main_btnProfile);
            this.flowLayoutPanel1.Controls.Add(this.main_btnYoutube);
            this.flowLayoutPanel1.Controls.Add(this.main_btnCreateZip);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.Tag = "cp";
            // 
            // main_lblCurrentStep
            // 
            this.main_lblCurrentStep.Name = "main_lblCurrentStep";
            this.main_lblCurrentStep.Size = new Size(300, 32);
            this.main_lblCurrentStep.TabIndex = 0;
            this.main_lblCurrentStep.Tag = "md";
            this.main_lblCurrentStep.Text = "";
            this.main_lblCurrentStep.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // main_btnStopWork
            // 
            this.main_btnStopWork.Name = "main_btnStopWork";
            this.main_btnStopWork.Size = new Size(102, 32);
            this.main_btnStopWork.TabIndex = 1;
            this.main_btnStopWork.Tag = "mb";
            this.main_btnStopWork.Text = "Stop Work";
            this.main_btnStopWork.Click += new System.EventHandler(this.BtnStopWork_Click);
            // 
            // main_lblHID
            // 
            this.main_lblHID.Name = "main_lblHID";
            this.main_lblHID.Size = new Size(280, 32);
            this.main_lblHID.TabIndex = 2;
            this.main_lblHID.Tag = "md";
            this.main_lblHID.Text = "HW ID#";
            this.main_ttMain.SetToolTip(this.main_lblHID, "Click to copy the Hardware ID");
            this.main_lblHID.Click += new System.EventHandler(this.LblHID_Click);
            // 
            // main_lblVersion
            // 
            this.main_lblVersion.Name = "main_lblVersion";
            this.main_lblVersion.Size = new Size(480, 32);
            this.main_lblVersion.TabIndex = 3;
            this.main_lblVersion.Tag = "md";
            this.main_lblVersion.Text = "v.";
            this.main_lblVersion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // main_btnCorelInfo
            // 
            this.main_btnCorelInfo.Name = "main_btnCorelInfo";
            this.main_btnCorelInfo.Size = new Size(300, 32);
            this.main_btnCorelInfo.TabIndex = 4;
            this.main_btnCorelInfo.Tag = "mn";
            this.main_btnCorelInfo.Text = "CorelDRAW";
            this.main_btnCorelInfo.Click += new System.EventHandler(this.BtnCorelInfo_Click);
            // 
            // main_btnSettings
            // 
            this.main_btnSettings.Name = "main_btnSettings";
            this.main_btnSettings.Size = new Size(100, 32);
            this.main_btnSettings.TabIndex = 5;
            this.main_btnSettings.Tag = "mn";
            this.main_btnSettings.Text = "Settings";
            this.main_btnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // main_btnTutorial
            // 
            this.main_btnTutorial.Name = "main_btnTutorial";
            this.main_btnTutorial.Size = new Size(100, 32);
            this.main_btnTutorial.TabIndex = 6;
            this.main_btnTutorial.Tag = "mn";
            this.main_btnTutorial.Text = "Tutorial";
            this.main_btnTutorial.Click += new System.EventHandler(this.BtnTutorial_Click);
            // 
            // main_btnResetAll
            // 
            this.main_btnResetAll.Name = "main_btnResetAll";
            this.main_btnResetAll.Size = new Size(102, 32);
            this.main_btnResetAll.TabIndex = 7;
            this.main_btnResetAll.Tag = "mn";
            this.main_btnResetAll.Text = "Reset All";
            this.main_btnResetAll.Click += new System.EventHandler(this.BtnResetAll_Click);
            // 
            // main_btnCapture
            // 
            this.main_btnCapture.Name = "main_btnCapture";
            this.main_btnCapture.Size = new Size(110, 32);
            this.main_btnCapture.TabIndex = 8;
            this.main_btnCapture.Tag = "mn";
            this.main_btnCapture.Text = "Screenshot";
            this.main_btnCapture.Click += new System.EventHandler(this.BtnCapture_Click);
            // 
            // main_btnProfile
            // 
            this.main_btnProfile.Name = "main_btnProfile";
            this.main_btnProfile.Size = new Size(100, 32);
            this.main_btnProfile.TabIndex = 9;
            this.main_btnProfile.Tag = "mn";
            this.main_btnProfile.Text = "Profile";
            this.main_btnProfile.Click += new System.EventHandler(this.BtnProfile_Click);
            // 
            // main_btnYoutube
            // 
            this.main_btnYoutube.Name = "main_btnYoutube";
            this.main_btnYoutube.Size = new Size(100, 32);
            this.main_btnYoutube.TabIndex = 10;
            this.main_btnYoutube.Tag = "mn";
            this.main_btnYoutube.Text = "YouTube";
            this.main_btnYoutube.Click += new System.EventHandler(this.BtnYoutube_Click);
            // 
            // main_btnCreateZip
            // 
            this.main_btnCreateZip.Name = "main_btnCreateZip";
            this.main_btnCreateZip.Size = new Size(118, 32);
            this.main_btnCreateZip.TabIndex = 11;
            this.main_btnCreateZip.Tag = "mn";
            this.main_btnCreateZip.Text = "Support Zip";
            this.main_btnCreateZip.Click += new System.EventHandler(this.BtnCreateZip_Click);
            // 
            // main_frmMain
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 10F);
            this.MinimumSize = new Size(1024, 700);
            this.Name = "main_frmMain";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "fm";
            this.Text = "AlsaTec";
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.export_nudExportResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hot_nudBatchSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hot_nudDelay)).EndInit();
            this.hot_pnl01.ResumeLayout(false);
            this.hot_pnlMain.ResumeLayout(false);
            this.export_flpButtons01.ResumeLayout(false);
            this.export_flpButtons01.PerformLayout();
            this.export_flpButtons02.ResumeLayout(false);
            this.export_flpButtons02.PerformLayout();
            this.export_flpButtons03.ResumeLayout(false);
            this.export_flpButtons03.PerformLayout();
            this.export_flpStats.ResumeLayout(false);
            this.export_flpStats.PerformLayout();
            this.export_pnlMain.ResumeLayout(false);
            this.export_pnlMain.PerformLayout();
            this.nesting_flpButtons01.ResumeLayout(false);
            this.nesting_flpButtons01.PerformLayout();
            this.nesting_flpButtons02.ResumeLayout(false);
            this.nesting_flpButtons02.PerformLayout();
            this.nesting_pnlMain.ResumeLayout(false);
            this.nesting_pnlMain.PerformLayout();
            this.variable_flp01.ResumeLayout(false);
            this.variable_flp01.PerformLayout();
            this.variable_flpButtons02.ResumeLayout(false);
            this.variable_flpButtons02.PerformLayout();
            this.variable_flp02.ResumeLayout(false);
            this.variable_flp02.PerformLayout();
            this.variable_pnl01.ResumeLayout(false);
            this.variable_pnl01.PerformLayout();
            this.grading_flpButtons01.ResumeLayout(false);
            this.grading_flpButtons01.PerformLayout();
            this.grading_flpButtons02.ResumeLayout(false);
            this.grading_flpButtons02.PerformLayout();
            this.grading_pnlMain.ResumeLayout(false);
            this.grading_pnlMain.PerformLayout();
            this.main_05_tpHotFolder.ResumeLayout(false);
            this.main_04_tpExport.ResumeLayout(false);
            this.main_03_tpMediaNesting.ResumeLayout(false);
            this.main_02_tpVariableData.ResumeLayout(false);
            this.main_01_tpGrading.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.main_flpButtons02.ResumeLayout(false);
            this.main_flpButtons02.PerformLayout();
            this.main_tcMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
