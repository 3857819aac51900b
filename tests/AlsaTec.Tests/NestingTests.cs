/*
 * Tests media nesting from start to finish. NestingInputs builds a JSON input. Run drives the
 * nesting tab through loading, regrouping, bulk rotation, nesting and saving. The saved file is
 * then read back to check that every panel lies on a sheet and that no two overlap. Other tests
 * count the viewers each grouping makes and call the cushion analysis directly. The constructor
 * saves one profile, 30 wide and 40 high with a 0.1 margin and borders, before each test.
 */
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using AlsaTec.Forms.Nesting;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class NestingTests
    {
        public NestingTests()
        {
            SettingsManager.Current.NestingProfilesData = new List<string> { "Test|30|40|0.1|True" };
            SettingsManager.Current.SelectedNestingProfile = 0;
            SettingsManager.Save();
        }

        /// <summary>
        /// Front and Back are 10k by 14k, and Sleeve is 6k by 8k; for example, k = 1.2 gives 12 by
        /// 16.8 and 7.2 by 9.6.
        /// </summary>
        static (string, JObject[]) Shirt(string size, double k) =>
            (size, new[] { NestingInputs.Panel("Front", 10 * k, 14 * k), NestingInputs.Panel("Back", 10 * k, 14 * k), NestingInputs.Panel("Sleeve", 6 * k, 8 * k) });

        /// <summary>Sets frmBulkRotation's nesting type (combo index) and clicks Apply.</summary>
        static Action<Form> Bulk(int type) => f =>
        {
            ((frmBulkRotation)f).cboNestingType.SelectedIndex = type;
            ((Button)Find(f, "btnApply")).PerformClick();
        };

        static string Step(MainWindow w) => w.Get<Button>("main_lblCurrentStep").Text;

        /// <summary>
        /// Searches child controls at every depth and takes the first match.
        /// </summary>
        static Control Find(Form f, string name) => f.Controls.Find(name, true)[0];

        /// <summary>
        /// Loads the input on the Media Nesting tab (after editing the profiles when asked),
        /// regroups, sets the bulk rotation, nests and saves; returns the saved file and the log.
        /// </summary>
        static (string output, string log) Run(string input, string regroup, int bulk, Action<Form> profiles = null)
        {
            // The answers follow the clicks: the file choice for Change CDR File, the bulk
            // rotation form, then Yes for the question asked later in the run.
            var answers = new List<object> { Dialogs.ChooseFile(input), Bulk(bulk), DialogResult.Yes };
            // Manage Profiles is clicked before the file is chosen, so its form action and its OK
            // go first.
            if (profiles != null) answers.InsertRange(0, new object[] { profiles, DialogResult.OK });
            using (new Dialogs(answers.ToArray()))
            using (var w = new MainWindow())
            {
                w.Click("main_btnSelectMediaNesting");
                if (profiles != null) w.Click("nesting_btnManageProfiles");
                w.Click("nesting_btnChangeCDRFile");
                w.Click("nesting_btnProcessCDRFile");
                // On time-out, the log becomes the failure message.
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step02_Loaded"), w.Get<RichTextBox>("main_rtbLog").Text);
                w.Click(regroup);
                w.Click("nesting_btnBulkRotationSet");
                w.Click("nesting_btnPerformMediaNesting");
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step03_NestingApplied"), w.Get<RichTextBox>("main_rtbLog").Text);
                w.Click("nesting_btnApplyChanges");
                // There is no wait here: the step must already read Step04_FileSaved once the
                // click and its pump return.
                Assert.Equal("Step04_FileSaved", Step(w));
                // Both values are read before the window is disposed at the end of the using
                // block.
                return (w.Get<LinkLabel>("Nesting_lblNestingOutput").Text, w.Get<RichTextBox>("main_rtbLog").Text);
            }
        }

        static void AssertNested(string output, int panels)
        {
            var placed = NestingInputs.Panels(output);
            var sheets = NestingInputs.Sheets(output);
            Assert.Equal(panels, placed.Count);
            // SheetOf allows 1e-6 of slack on each border.
            Assert.All(placed, p => Assert.True(NestingInputs.SheetOf(p.outline, sheets) != null, p.id + " is on no sheet"));
            // Overlaps counts a pair only when the Clipper intersection area exceeds 1e-6, so
            // panels that merely touch pass.
            Assert.Empty(NestingInputs.Overlaps(placed));
        }

        [Fact]
        public void LoadsCombinesAllNestsRectangularAndSaves()
        {
            string input = NestingInputs.Write(Shirt("M", 1), Shirt("L", 1.2));
            // Bulk type 2 is the rectangular nesting; 1 is horizontal and 0 is vertical in these
            // tests.
            var (output, log) = Run(input, "nesting_btnAll", 2);
            // Three panels in each of the two sizes make 6.
            Assert.Contains("6 Panels found in 2 Size Groups", log);
            AssertNested(output, 6);
        }
    
        [Fact]
        public void RegroupingSchemesMakeOneViewerPerGroup()
        {
            string input = NestingInputs.Write(Shirt("M", 1), Shirt("L", 1.2));
            using (new Dialogs(Dialogs.ChooseFile(input)))
            using (var w = new MainWindow())
            {
                w.Click("main_btnSelectMediaNesting");
                w.Click("nesting_btnChangeCDRFile");
                w.Click("nesting_btnProcessCDRFile");
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step02_Loaded"));
                // The collection is live, so each count below reflects the grouping just clicked.
                var viewers = w.Get<FlowLayoutPanel>("nesting_flpMediaNestingItems").Controls;
                Assert.Equal(6, viewers.Count); // each panel of each size
                w.Click("nesting_btnCombineSimilar");
                Assert.Equal(4, viewers.Count); // Front and Back share their size's dimensions
                w.Click("nesting_btnCombineSameSize");
                // One viewer per size group.
                Assert.Equal(2, viewers.Count);
                w.Click("nesting_btnAll");
                // Everything in one viewer.
                Assert.Equal(1, viewers.Count);
                w.Click("nesting_btnResetGroups");
                // Reset returns to one viewer per panel.
                Assert.Equal(6, viewers.Count);
            }
        }

        [Fact]
        public void HorizontalNestingTurnsEveryPanelAQuarter()
        {
            string input = NestingInputs.Write(Shirt("M", 1));
            var (output, _) = Run(input, "nesting_btnCombineSameSize", 1);
            AssertNested(output, 3);
            var before = NestingInputs.Panels(input).Select(p => p.outline).ToList();
            var after = NestingInputs.Panels(output).Select(p => p.outline).ToList();
            for (int i = 0; i < 3; i++)
            {
                // A quarter turn swaps the sides, so each panel's old width equals its new height
                // to 6 decimals; this relies on the panels keeping their order in the saved file.
                Assert.Equal(Clipper2Lib.Clipper.GetBounds(before[i]).Width, Clipper2Lib.Clipper.GetBounds(after[i]).Height, 6);
            }
        }

        [Fact]
        public void PanelLargerThanTheSheetStaysInPlace()
        {
            // The 45-wide banner cannot fit on a 30-wide sheet.
            string input = NestingInputs.Write(("M", new[] { NestingInputs.Panel("Front", 10, 14), NestingInputs.Panel("Banner", 45, 8) }));
            var (output, log) = Run(input, "nesting_btnCombineSameSize", 2);
            Assert.Contains("Panel Banner (M) of 45 X 8 is larger than the sheet and stays in place.", log);
            var banner = NestingInputs.Panels(output).Single(p => p.id == "M Banner").outline;
            // An outline equal to the input's shows that the banner was not moved.
            Assert.Equal(NestingInputs.Panels(input)[1].outline, banner);
            Assert.Null(NestingInputs.SheetOf(banner, NestingInputs.Sheets(output)));
            // The Front beside it is still nested onto a sheet.
            Assert.NotNull(NestingInputs.SheetOf(NestingInputs.Panels(output)[0].outline, NestingInputs.Sheets(output)));
        }

        [Fact]
        public void VerticalRunPlacesSameNamedPanelsOfTwoSizesApart()
        {
            // The wider L sleeve is placed first; the M sleeve, of the same name, must not step on by its own width.
            string input = NestingInputs.Write(("M", new[] { NestingInputs.Panel("Sleeve", 6, 7) }), ("L", new[] { NestingInputs.Panel("Sleeve", 7.5, 8.5) }));
            // Bulk type 0 runs the vertical nesting over one group holding both sizes.
            var (output, _) = Run(input, "nesting_btnAll", 0);
            AssertNested(output, 2);
        }

        [Fact]
        public void RowWrapsWhenTheMarginWouldTakeThePanelPastTheEdge()
        {
            // Three 9.92 wide panels end at 29.96 without the 0.1 margins, at 30.06 with them.
            string input = NestingInputs.Write(("M", new[] { NestingInputs.Panel("Front", 9.92, 12), NestingInputs.Panel("Back", 9.92, 12), NestingInputs.Panel("Yoke", 9.92, 12) }));
            // Vertical nesting of the three panels as one size group.
            var (output, _) = Run(input, "nesting_btnCombineSameSize", 0);
            AssertNested(output, 3);
        }

        [Fact]
        public void RectangularRunFillsTheSheetBelowItsFullRows()
        {
            // 250 small panels of mixed sizes fill about half the sheet; the filled rows give more
            // than 2000 taken positions above the free ones.
            string input = NestingInputs.Write(("M", Enumerable.Range(0, 250).Select(i => NestingInputs.Panel("Patch", 1 + i % 7 * 0.13, 1 + i % 5 * 0.17)).ToArray()));
            var (output, _) = Run(input, "nesting_btnAll", 2);
            AssertNested(output, 250);
            // All 250 panels are expected to fit on a single sheet.
            Assert.Single(NestingInputs.Sheets(output));
        }

        [Fact]
        public void VerticalRowWrapsWhenTheNewPanelFitsBelow()
        {
            // The row's tallest panel is 20 high; the 10-high front still fits under it on a 32-high sheet.
            string input = NestingInputs.Write(("M", new[] { NestingInputs.Panel("Back", 14, 20), NestingInputs.Panel("Front", 14, 10), NestingInputs.Panel("Front", 14, 10) }));
            // The profile is changed to 32 high in the dialog before loading.
            var (output, _) = Run(input, "nesting_btnCombineSameSize", 0, Profile("32"));
            AssertNested(output, 3);
            var sheet = Assert.Single(NestingInputs.Sheets(output));
            // Top minus bottom gives the sheet's height.
            Assert.Equal(32, sheet[3] - sheet[1], 6); // the profile as changed in the dialog
        }

        /// <summary>Changes the test profile's height in frmManageNestingProfile and closes it.</summary>
        static Action<Form> Profile(string height) => f =>
        {
            ((ComboBox)Find(f, "cboProfiles")).SelectedIndex = 0;
            // Only the height changes; the other fields keep the selected profile's values.
            Find(f, "txtHeight").Text = height;
            ((Button)Find(f, "btnUpdate")).PerformClick();
            ((Button)Find(f, "btnClose")).PerformClick();
        };

        [Fact]
        public void CushionsAreKeptForEachSizeOfASameNamedPanel()
        {
            // Two Front panels, M and L, with right-triangle outlines scaled by 100, so their legs
            // are 1000 and 1400.
            var panels = new[] { ("M", 10.0), ("L", 14.0) }.Select(s => new NestingPanel { PanelName = "Front", ParentSize = s.Item1, OutlinePath = Triangle((long)(s.Item2 * 100)) }).ToList();
            var cushions = CushionAnalyzerSimplified.AnalyzeCushions(panels, new List<int> { 0, 180 }, 100);
            // Cushions are keyed by "name|size" for each panel of the pair, then by direction,
            // then by the pair of rotations.
            long Cushion(string size) => cushions["Front|" + size]["Front|" + size][CushionDirection.LeftRight][(0, 180)];
            // The larger L triangle must keep a larger cushion than the M one; on failure, the
            // message shows both values.
            Assert.True(Cushion("L") > Cushion("M"), Cushion("L") + " " + Cushion("M"));
        }

        /// <summary>
        /// A right triangle with both legs of length w along the axes.
        /// </summary>
        static Clipper2Lib.Path64 Triangle(long w) => new Clipper2Lib.Path64 { new Clipper2Lib.Point64(0, 0), new Clipper2Lib.Point64(w, 0), new Clipper2Lib.Point64(0, w) };
    }
}
