/*
 * Drives the variable-data screen of MainWindow from project creation to the output file. Each
 * test writes a small JSON page with two size groups, and some also write a workbook of players.
 * The test answers the project dialogs in order through Dialogs, clicks through load, mapping,
 * apply or save, and then parses the output file to check copies, texts, positions and fills.
 * Settings are put on the shared SettingsManager.Current before each window is made. Each step
 * waits with WaitUntil on labels, log lines or panel contents, because loading and saving finish
 * later than the click.
 */
using AlsaTec.Classes.Settings;
using AlsaTec.User_Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class VdpTests
    {
        /// <summary>
        /// Text of the order placeholder. Open makes it the fixed field name, and the output shows
        /// the project's order ID in its place.
        /// </summary>
        const string Order = "ORDER#";

        /// <summary>
        /// Two size groups S (10x14 panel) and M (14x22 panel), each a panel holding a name, a
        /// number and the order placeholder, plus the size label.
        /// </summary>
        static string WriteCdr()
        {
            // Builds one group as JSON: a Front rectangle whose powerclip holds the name, number
            // and placeholder texts placed relative to x, and beside it the size label at y 3,
            // outside the rectangle. The doubled quotes and braces are escapes in the interpolated
            // verbatim string.
            string Group(string size, double x, double w, double h) =>
                $@"{{""type"":""group"",""children"":[
                  {{""type"":""rect"",""name"":""Front"",""x"":{x},""y"":5,""w"":{w},""h"":{h},""powerclip"":[
                    {{""type"":""text"",""x"":{x + 2},""y"":{h},""w"":6,""h"":1,""text"":""NAME"",""align"":""Center""}},
                    {{""type"":""text"",""x"":{x + 3},""y"":9,""w"":2,""h"":2,""text"":""00"",""align"":""Center""}},
                    {{""type"":""text"",""x"":{x + 2},""y"":6,""w"":6,""h"":0.5,""text"":""{Order}"",""align"":""Center""}}]}},
                  {{""type"":""text"",""x"":{x},""y"":3,""w"":1,""h"":1,""text"":""{size}"",""align"":""Center""}}]}}";
            string path = Workbooks.TempPath("vdp-" + Guid.NewGuid().ToString("N") + ".cdr");
            // One 60 by 40 page: S at x 5 with a 10 by 14 front, and M at x 25 with a 14 by 22
            // front. Each group therefore yields three texts to map.
            File.WriteAllText(path, $@"{{""pages"":[{{""name"":""Page 1"",""width"":60,""height"":40,""shapes"":[{Group("S", 5, 10, 14)},{Group("M", 25, 14, 22)}]}}]}}");
            return path;
        }

        /// <summary>
        /// One sheet with a header row and three rows of name and number, and no merged cells. The
        /// headers become the column choices each mapper offers.
        /// </summary>
        static string WriteXlsx(string name, params string[] headers) =>
            Workbooks.Write(Workbooks.TempPath(name), ("Players", new[]
            {
                headers, new[] { "Ann", "7" }, new[] { "Ben", "10" }, new[] { "Cal", "23" },
            }, null));

        /// <summary>
        /// Searches all descendants by name. Single throws when there is no match or more than one,
        /// so a renamed control fails at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        static MainWindow Open()
        {
            // These settings live on the shared SettingsManager.Current and must be set before the
            // window is created: no delay, the placeholder as fixed field, a 100 by 200 canvas,
            // and margins 1 and 2. The first test's spacing check relies on the margin of 2.
            SettingsManager.Current.VdmDelay = 0;
            SettingsManager.Current.FixedFieldName = Order;
            SettingsManager.Current.CanvasWidth = 100;
            SettingsManager.Current.CanvasHeight = 200;
            SettingsManager.Current.Margin01 = 1;
            SettingsManager.Current.Margin02 = 2;
            var main = new MainWindow();
            // Every test starts on the variable-data screen.
            main.Click("main_btnSelectVariableData");
            return main;
        }

        /// <summary>Answers frmNewProject (and, with an Excel file, frmExcelFileSelector and its file dialog).</summary>
        static object[] NewProject(string cdr, string xlsx) => new object[]
        {
            (Action<Form>)(f =>
            {
                // The source file is entered first, then the order ID that later takes the
                // placeholder's place in the output.
                Find<TextBox>(f, "txtInputCDR").Text = cdr;
                Find<TextBox>(f, "txtOrderID").Text = "A-1001";
                // Without a workbook the selector never opens, so callers take only the first
                // answer and supply their own answer for the question that follows.
                if (xlsx != null) Find<Button>(f, "btnSelectExcel").PerformClick();
                Find<Button>(f, "btnCreateProject").PerformClick();
            }),
            (Action<Form>)(f => { Find<Button>(f, "btnBrowse").PerformClick(); Find<Button>(f, "btnOK").PerformClick(); }),
            Dialogs.ChooseFile(xlsx),
        };

        /// <summary>
        /// Loaded means both group rows are shown, the second button panel is enabled and the step
        /// label reads Step 02.
        /// </summary>
        static bool Loaded(MainWindow main) => MainWindow.WaitUntil(() => main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls.Count == 2
            && main.Get<FlowLayoutPanel>("variable_flpButtons02").Enabled && main.Get<Button>("main_lblCurrentStep").Text == "Step 02: Project Files Loaded");

        /// <summary>Waits for the saving thread's last log line, then lets its last Invoke run.</summary>
        static bool Saved(MainWindow main)
        {
            // The step label alone is not enough; the log's last line must also carry the total
            // time.
            bool saved = MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == "Step 05: Output File Created"
                && main.Get<RichTextBox>("main_rtbLog").Lines.Last().Contains("Total Time Spent : "));
            // A wait that can never succeed, used only as a pause of one unit.
            MainWindow.WaitUntil(() => false, 1);
            return saved;
        }

        /// <summary>
        /// Rebuilt on each call, so it reflects rows that a reload has recreated.
        /// </summary>
        static List<DataMapper> Mappers(MainWindow main) => Dialogs.All(main.Get<FlowLayoutPanel>("variable_flpShirtsData")).OfType<DataMapper>().ToList();

        /// <summary>The copies in the saved file: name, texts front to back, and the box (left, bottom, right, top).</summary>
        static List<(string Name, string[] Texts, double[] Box)> Copies(string path) =>
            JObject.Parse(File.ReadAllText(path))["pages"][0]["shapes"].Where(s => (string)s["type"] == "group").Select(s =>
            {
                // Children of a saved copy are its rectangle, whose powerclip holds the texts, and
                // the size label, which has no powerclip and adds nothing to Texts.
                var kids = s["children"].ToList();
                // The box spans all children. For the S group as written by WriteCdr, the
                // rectangle (x 5, y 5, w 10, h 14) and the label (x 5, y 3, w 1, h 1) give left 5,
                // bottom 3, right 15 and top 19.
                return ((string)s["name"], kids.SelectMany(k => k["powerclip"] ?? new JArray()).Select(t => (string)t["text"]).ToArray(),
                    new[] { kids.Min(k => (double)k["x"]), kids.Min(k => (double)k["y"]), kids.Max(k => (double)k["x"] + (double)k["w"]), kids.Max(k => (double)k["y"] + (double)k["h"]) });
            }).ToList();

        [Fact]
        public void NewProjectLoadMapApplyWritesPlayersAndOrderIdToOutput()
        {
            string cdr = WriteCdr(), xlsx = WriteXlsx("vdp-players.xlsx", "Name", "Number");
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(cdr, xlsx)))
            {
                // Opens frmNewProject, which the first answer fills and submits, with the workbook
                // chosen through the other two answers.
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                // The output path is set when the project is created and must differ from the
                // source file.
                string output = main.Get<LinkLabel>("variable_llblOuputCDRFile").Text;
                Assert.NotEqual(cdr, output);
                // The file is reported loaded once its groups are read.
                string log = main.Get<RichTextBox>("main_rtbLog").Text;
                // Every group-found line must come before the first load-finished line.
                Assert.True(log.LastIndexOf("Group Label Data found") < log.IndexOf("File Loaded in"));

                // Preview of a group opens frmPreview; a text's font and alignment buttons show their details.
                Find<Button>(main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls[0], "btnPreview").PerformClick();
                // Each form or message shown is recorded as text in dialogs.Shown, so the preview
                // is checked by its title.
                Assert.Contains(dialogs.Shown, s => s.StartsWith("Preview"));
                Find<Button>(Mappers(main)[0], "lblMismatch").PerformClick();
                Find<Button>(Mappers(main)[0], "lblTextAlignment").PerformClick();
                Assert.Contains(dialogs.Shown, s => s.StartsWith(": Font Detail is as under:"));
                Assert.Contains(dialogs.Shown, s => s.StartsWith(": Alignment 1: Center"));

                // Apply is refused while the placeholder is neither mapped nor kept.
                foreach (var dm in Mappers(main).Where(d => d.SourceData.Content != Order))
                    Find<ComboBox>(dm, "cboExcelData").SelectedItem = dm.SourceData.Content == "NAME" ? "Name" : "Number";
                // The name and number mappers now have columns, but the placeholder mappers are
                // still checked with nothing chosen.
                main.Click("variable_btnApplyNesting");
                Assert.Contains("Data Not Mapped: All Data must be mapped before applying Nesting", dialogs.Shown);

                // Unchecking the placeholders takes them out of the workbook mapping, and the
                // output then carries the order ID in their place.
                foreach (var dm in Mappers(main).Where(d => d.SourceData.Content == Order))
                    Find<CheckBox>(dm, "cbxSetMapping").Checked = false;
                var mapping = main.Get<Label>("variable_lblShirtMappingDetail");
                // Quantity 6 is the three workbook rows for each of the two groups.
                Assert.Equal("2 of 2 Group Data have been Mapped. (Total Quantity:6)", mapping.Text);
                Assert.Equal(Color.FromArgb(7, 81, 176), mapping.BackColor);

                main.Click("variable_btnApplyNesting");
                Assert.True(Saved(main));

                var copies = Copies(output);
                // Six copies, one for each row in each group.
                Assert.Equal(6, copies.Count);
                // Sorting the S copies by name restores the row order. Each copy lists its texts
                // front to back: name, number, then the order ID in place of the placeholder.
                Assert.Equal(new[] { "Ann", "7", "A-1001", "Ben", "10", "A-1001", "Cal", "23", "A-1001" },
                    copies.Where(c => c.Name.Contains("_S_")).OrderBy(c => c.Name).SelectMany(c => c.Texts));
                // Copy names carry the size and, for mapped copies, end with a suffix; here it is
                // the M copy of the row numbered 7.
                Assert.Contains(copies, c => c.Name == "004_Grp_001_M_7");
                // The M row, below the S row, stays clear of it by the large margin.
                double sBottom = copies.Where(c => c.Name.Contains("_S_")).Min(c => c.Box[1]);
                // Box[3] is a top and Box[1] a bottom. With Margin02 at 2, every M top must lie at
                // least 2 below the lowest S bottom, with 0.5 leeway: an S bottom of 20 allows an
                // M top of at most 18.5.
                Assert.True(copies.Where(c => c.Name.Contains("_M_")).Max(c => c.Box[3]) <= sBottom - 2 + 0.5);
            }
        }
        [Fact]
        public void WithoutExcelAsksThenKeepsTextsAndCountsRowsMapped()
        {
            string cdr = WriteCdr();
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(cdr, null)[0], DialogResult.Yes))
            {
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                // With no workbook chosen, the screen asks whether to proceed, and the Yes answer
                // lets loading go on.
                Assert.Contains("Confirm Proceeding: No Excel File Loaded.\nDo you want to proceed without Excel Sheet?", dialogs.Shown);
                var mapping = main.Get<Label>("variable_lblShirtMappingDetail");
                // Without a workbook each group counts once, giving quantity 2, and every group
                // counts as mapped.
                Assert.Equal("2 of 2 Group Data have been Mapped. (Total Quantity:2)", mapping.Text);
                Assert.Equal(Color.FromArgb(7, 81, 176), mapping.BackColor);

                main.Click("variable_btnApplyNesting");
                Assert.True(Saved(main));
                var copies = Copies(main.Get<LinkLabel>("variable_llblOuputCDRFile").Text);
                // Unmapped copies keep plain group names with no row suffix.
                Assert.Equal(new[] { "001_Grp_001_S", "002_Grp_001_M" }, copies.Select(c => c.Name).OrderBy(n => n));
                // The texts stay as drawn, except the placeholder, which still takes the order ID.
                Assert.All(copies, c => Assert.Equal(new[] { "NAME", "00", "A-1001" }, c.Texts));
            }
        }

        [Fact]
        public void ChangingExcelStoresBeforeLoadReloadsRowsWhenLoadedAndIsRefusedOnceSaved()
        {
            // The second workbook has different headers, so its arrival shows in the mapper
            // choices.
            string cdr = WriteCdr(), first = WriteXlsx("vdp-first.xlsx", "Name", "Number"), second = WriteXlsx("vdp-second.xlsx", "Player", "No");
            var answers = NewProject(cdr, first);
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(cdr, null)[0], DialogResult.No, answers[1], answers[2], DialogResult.OK, answers[1], Dialogs.ChooseFile(second), DialogResult.OK, DialogResult.Yes))
            {
                main.Click("variable_btnAddProject");
                // After the No answer, the project exists but nothing is loaded yet.
                Assert.Equal("New Project Created", main.Get<Button>("main_lblCurrentStep").Text);
                main.Click("variable_btnChangeExcelFile");
                // Before loading, changing the workbook only records its path, and no rows appear.
                Assert.Equal(first, main.Get<LinkLabel>("variable_llblExcelFile").Text);
                Assert.Empty(main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls);

                main.Click("variable_btnLoad");
                Assert.True(Loaded(main));
                main.Click("variable_btnGotoMediaFItting");
                // With no variations made, moving on to nesting is refused.
                Assert.Contains("Error: You must create variations before going to Media Nesting", dialogs.Shown);
                main.Click("variable_btnChangeExcelFile");
                // After loading, changing the workbook rebuilds the rows: six mappers, three texts
                // in each of two groups, each now offering the second sheet's headers.
                Assert.True(MainWindow.WaitUntil(() => Mappers(main).Count == 6 && Mappers(main).All(d => Find<ComboBox>(d, "cboExcelData").Items.Contains("Player"))
                    && main.Get<FlowLayoutPanel>("variable_flpButtons02").Enabled));

                // With every mapping unchecked, Apply can run without any workbook columns chosen.
                foreach (var dm in Mappers(main))
                    Find<CheckBox>(dm, "cbxSetMapping").Checked = false;
                main.Click("variable_btnApplyNesting");
                Assert.True(Saved(main));
                // Once the output is saved, changing the workbook is refused.
                main.Click("variable_btnChangeExcelFile");
                Assert.Contains(dialogs.Shown, s => s.StartsWith("Can't Change Exce File: "));

                // Loaded again and applied again on the same project, the output is saved once.
                main.Click("variable_btnLoad");
                Assert.True(Loaded(main));
                foreach (var dm in Mappers(main))
                    Find<CheckBox>(dm, "cbxSetMapping").Checked = false;
                var log = main.Get<RichTextBox>("main_rtbLog");
                // Clearing the log first means the count below covers only this apply.
                log.Clear();
                main.Click("variable_btnApplyNesting");
                Assert.True(Saved(main));
                Assert.Single(log.Lines, l => l.EndsWith("Output File Sucessfully Generated"));
            }
        }
        [Fact]
        public void SaveWritesTheLoadedProjectAndThenApplyOnlyLogs()
        {
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(WriteCdr(), null)[0], DialogResult.Yes))
            {
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                main.Click("variable_btnSaveData");
                Assert.True(Saved(main));
                // Save writes the project as loaded, so the placeholder text is kept rather than
                // replaced by the order ID.
                Assert.Equal(new[] { "NAME", "00", Order }, Copies(main.Get<LinkLabel>("variable_llblOuputCDRFile").Text).SelectMany(c => c.Texts).Distinct());
                // Apply after a save writes nothing and only logs that processing must restart.
                main.Click("variable_btnApplyNesting");
                Assert.EndsWith("File already saved. You must start Processing from start to Perform Copying.", main.Get<RichTextBox>("main_rtbLog").Text);
            }
        }
    
        [Fact]
        public void SavedOutputGoesToNestingAndToExport()
        {
            // A single nesting profile, selected by index 0.
            SettingsManager.Current.NestingProfilesData = new List<string> { "Test|60|60|0.1|True" };
            SettingsManager.Current.SelectedNestingProfile = 0;
            // A fresh export folder for each run, so the folder check below cannot match an
            // earlier run.
            string outDir = Directory.CreateDirectory(Workbooks.TempPath("vdp-export-" + Guid.NewGuid().ToString("N"))).FullName;
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(WriteCdr(), null)[0], DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, Dialogs.ChooseFile(Path.Combine(outDir, "Select Folder"))))
            {
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                main.Click("variable_btnSaveData");
                Assert.True(Saved(main));
                string output = main.Get<LinkLabel>("variable_llblOuputCDRFile").Text;

                main.Click("variable_btnGotoMediaFItting");
                // Moving to nesting loads the saved output directly and ends at that screen's own
                // step label.
                Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == "Step02_Loaded"));
                Assert.Equal(output, main.Get<LinkLabel>("Nesting_lblNestingInput").Text);
                // Two panels are found, one in each size group.
                Assert.Contains("2 Panels found in 2 Size Groups", main.Get<RichTextBox>("main_rtbLog").Text);

                // Straight from VDP, the export takes the size groups themselves.
                main.Click("main_btnSelectVariableData");
                // Going to export from the variable-data screen counts the two size groups as
                // files.
                main.Click("variable_btnGotoExport");
                Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("export_btnNumberOfFiles").Text == "2" && main.Get<Panel>("export_pnlMain").Enabled));
                Assert.Equal(output, main.Get<LinkLabel>("export_llblInputCDRFile").Text);
                Assert.Equal(outDir, main.Get<LinkLabel>("export_llblOutputFolder").Text);
            }
        }
        [Fact]
        public void ReloadExcelDataReadsTheProjectsWorkbookAgain()
        {
            string cdr = WriteCdr(), xlsx = WriteXlsx("vdp-reload.xlsx", "Name", "Number");
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(cdr, xlsx)))
            {
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                // Kept to show that the reload builds new rows instead of reusing the old ones.
                var before = Mappers(main);
                // A fourth player is added to the workbook on disk.
                Workbooks.Write(xlsx, ("Players", new[] { new[] { "Name", "Number" }, new[] { "Ann", "7" }, new[] { "Ben", "10" }, new[] { "Cal", "23" }, new[] { "Dan", "4" } }, null));
                main.Click("variable_btnReloadExcelData");
                // Six mappers again, and none of them is the earlier first one.
                Assert.True(MainWindow.WaitUntil(() => Mappers(main).Count == 6 && !Mappers(main).Contains(before[0]) && main.Get<FlowLayoutPanel>("variable_flpButtons02").Enabled));
                // Each group keeps only its own panel's outline, not those of the first load too.
                Assert.All(main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls.OfType<ShirtManager>(), r => Assert.Single(r.SourceData.PanelDataPoints));
                foreach (var dm in Mappers(main))
                {
                    if (dm.SourceData.Content == Order) Find<CheckBox>(dm, "cbxSetMapping").Checked = false;
                    else Find<ComboBox>(dm, "cboExcelData").SelectedItem = dm.SourceData.Content == "NAME" ? "Name" : "Number";
                }
                // Four rows for each of the two groups gives quantity 8, which shows the reload
                // read the rewritten workbook.
                Assert.Equal("2 of 2 Group Data have been Mapped. (Total Quantity:8)", main.Get<Label>("variable_lblShirtMappingDetail").Text);
            }
        }

        [Fact]
        public void ReloadCdrFileLoadsTheChosenFileIntoTheProject()
        {
            // Two files with the same page; the second is cut down below.
            string first = WriteCdr(), second = WriteCdr();
            var page = JObject.Parse(File.ReadAllText(second));
            page["pages"][0]["shapes"][1].Remove(); // only the S group
            File.WriteAllText(second, page.ToString());
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(first, null)[0], DialogResult.Yes, Dialogs.ChooseFile(second), DialogResult.Yes, DialogResult.Yes))
            {
                main.Click("variable_btnAddProject");
                Assert.True(Loaded(main));
                main.Click("variable_btnReloadCDRFile");
                Assert.Contains("Confirm Again: File Already loaded. Do you want to Load File Again?", dialogs.Shown);
                // A single group row after the reload shows the cut-down file replaced the first
                // one.
                Assert.True(MainWindow.WaitUntil(() => main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls.Count == 1 && main.Get<FlowLayoutPanel>("variable_flpButtons02").Enabled
                    && main.Get<Button>("main_lblCurrentStep").Text == "Step 02: Project Files Loaded"));
                Assert.Equal(second, main.Get<LinkLabel>("variable_llblCDRFile").Text);
                string output = main.Get<LinkLabel>("variable_llblOuputCDRFile").Text;
                // The output path is rebuilt from the new source name and holds the single S copy.
                Assert.Contains(Path.GetFileNameWithoutExtension(second), output);
                Assert.Single(Copies(output));
            }
        }

        [Fact]
        public void UpdateColorsCombinesEqualColoursAndAppliesTheNewCmyk()
        {
            // A page with one group of three filled rectangles and a size label that has no fill.
            string cdr = Workbooks.TempPath("vdp-colors-" + Guid.NewGuid().ToString("N") + ".cdr");
            // The two hex fills differ only in letter case.
            File.WriteAllText(cdr, @"{""pages"":[{""name"":""Page 1"",""width"":60,""height"":40,""shapes"":[{""type"":""group"",""children"":[
                {""type"":""rect"",""name"":""Front"",""x"":5,""y"":5,""w"":10,""h"":14,""fill"":""#FF0000""},
                {""type"":""rect"",""name"":""Back"",""x"":16,""y"":5,""w"":10,""h"":14,""fill"":""#ff0000""},
                {""type"":""rect"",""name"":""Sleeve"",""x"":27,""y"":5,""w"":6,""h"":8,""fill"":""cmyk(0,0,100,0)""},
                {""type"":""text"",""x"":5,""y"":3,""w"":1,""h"":1,""text"":""M"",""align"":""Center""}]}]}]}");
            using (var main = Open())
            using (var dialogs = new Dialogs(NewProject(cdr, null)[0], DialogResult.Yes))
            {
                main.Click("variable_btnAddProject");
                var rows = main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls;
                // There is one group, so there is one row.
                Assert.True(MainWindow.WaitUntil(() => rows.Count == 1 && main.Get<FlowLayoutPanel>("variable_flpButtons02").Enabled));
                main.Click("variable_btnUpdateColors");
                // Update Colors adds one panel row per distinct fill, and hex fills that are equal
                // apart from case are merged.
                var colorRows = rows.OfType<FlowLayoutPanel>().ToList();
                Assert.Equal(2, colorRows.Count); // both reds in one row
                var red = colorRows.Single(r => r.Controls.OfType<HexColor>().Any(h => h.ColorData_Hex == "#FF0000"));
                Assert.Contains("(2 Shapes)", red.Controls[0].Text);
                var boxes = red.Controls.OfType<CMYKColor>().Single().Controls.OfType<TextBox>().ToList();
                // Fills the four boxes in C, M, Y, K order with CMYK 100,0,0,0.
                for (int i = 0; i < 4; i++) boxes[i].Text = new[] { "100", "0", "0", "0" }[i];
                main.Click("variable_btnApplyColor");
                // Applying removes the colour rows and leaves only the group row.
                Assert.IsType<ShirtManager>(Assert.Single(rows));
                Assert.Contains("Fill of 2 0 Shapes changed to CMYK 100,0,0,0", main.Get<RichTextBox>("main_rtbLog").Text);

                main.Click("variable_btnSaveData");
                Assert.True(Saved(main));
                var fills = JObject.Parse(File.ReadAllText(main.Get<LinkLabel>("variable_llblOuputCDRFile").Text))["pages"][0]["shapes"][0]["children"].Select(c => (string)c["fill"]);
                // Fills are listed in child order: both former reds carry the new CMYK, the third
                // rectangle keeps its own, and the label has no fill, so it reads as null.
                Assert.Equal(new[] { "cmyk(100,0,0,0)", "cmyk(100,0,0,0)", "cmyk(0,0,100,0)", null }, fills);
            }
        }
}
}
