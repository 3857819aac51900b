/*
 * Drives the main window from the Media Nesting tab into the Export tab and checks that the export
 * tab picks up what nesting saved. A two-panel input is loaded, nested, saved and handed on. The
 * queued Dialogs answers are used up in the order the dialogs open. The export tab is then
 * expected to show the nested file, the chosen folder, and counts taken from the nested sheets.
 */
using AlsaTec.Classes.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    /// <summary>The tabs handing their saved output on to the next tab.</summary>
    public class HandOffTests
    {
        /// <summary>
        /// The step is polled through MainWindow.WaitUntil, which pumps messages until this text
        /// matches.
        /// </summary>
        static string Step(MainWindow w) => w.Get<Button>("main_lblCurrentStep").Text;

        [Fact]
        public void NestedOutputGoesToExport()
        {
            // A single profile, 30 wide and 40 high, with a 0.1 margin and borders shown; index 0
            // selects it.
            SettingsManager.Current.NestingProfilesData = new List<string> { "Test|30|40|0.1|True" };
            SettingsManager.Current.SelectedNestingProfile = 0;
            string input = NestingInputs.Write(("M", new[] { NestingInputs.Panel("Front", 10, 14), NestingInputs.Panel("Back", 10, 14) }));
            // A GUID in the folder name keeps each run's output apart from earlier runs.
            string outDir = Path.Combine(Path.GetTempPath(), "alsatec-handoff-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            // The last answer picks a file named "Select Folder" inside outDir, but the export tab
            // is expected to show outDir itself as its output folder.
            using (var dialogs = new Dialogs(Dialogs.ChooseFile(input), DialogResult.Yes, DialogResult.OK, DialogResult.Yes, Dialogs.ChooseFile(Path.Combine(outDir, "Select Folder"))))
            using (var w = new MainWindow())
            {
                w.Click("main_btnSelectMediaNesting");
                w.Click("nesting_btnChangeCDRFile");
                w.Click("nesting_btnProcessCDRFile");
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step02_Loaded"));
                w.Click("nesting_btnPerformMediaNesting");
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step03_NestingApplied"));
                w.Click("nesting_btnApplyChanges");
                string nested = w.Get<LinkLabel>("Nesting_lblNestingOutput").Text;
                w.Click("nesting_btnGotoExport");
                // The export tab's load is done only when the step is back at Step02_Loaded and
                // its panel is enabled; on time-out, the log text becomes the failure message.
                Assert.True(MainWindow.WaitUntil(() => Step(w) == "Step02_Loaded" && w.Get<Panel>("export_pnlMain").Enabled), w.Get<RichTextBox>("main_rtbLog").Text);
                // Index 3 is the Export tab, as main_btnSelectExport also selects.
                Assert.Equal(3, w.Get<TabControl>("main_tcMain").SelectedIndex);
                Assert.Equal(nested, w.Get<LinkLabel>("export_llblInputCDRFile").Text);
                Assert.Equal(outDir, w.Get<LinkLabel>("export_llblOutputFolder").Text);
                // The two placed panels, each on its own sheet, side by side; the borders are not exported.
                Assert.Equal("2", w.Get<Button>("export_btnNumberOfFiles").Text);
                Assert.Equal("14", w.Get<Button>("export_btnTotalLength").Text);
            }
        }
    }
}
