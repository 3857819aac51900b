/*
 * Drives the Export tab of MainWindow on nested page files written as JSON. Load picks the input
 * file and output folder through queued dialog answers and processes the file. The tests then
 * check the totals shown, the exported image, PDF and EPS sizes at a chosen resolution, and the
 * bill. The last test checks that a resolution giving more pixels than a JPEG side allows is
 * refused before any file is written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class ExportTests
    {
        // A nested page as nesting saves it: the size group M holding a pair (10 x 24), two sleeves
        // (6 x 8), a collar (4 x 2) and its size label, spread over 1..24 across and 1..25 up
        // (23 x 24 in of media), and the sheet's border.
        const string Nested = @"{""pages"":[{""name"":""Page 1"",""width"":40,""height"":30,""shapes"":[
            {""type"":""group"",""name"":""M"",""children"":[
              {""type"":""group"",""name"":""Pair_1"",""children"":[
                {""type"":""rect"",""name"":""Front"",""x"":1,""y"":1,""w"":10,""h"":12},
                {""type"":""rect"",""name"":""Back"",""x"":1,""y"":13,""w"":10,""h"":12}]},
              {""type"":""rect"",""name"":""Sleeve_L"",""x"":12,""y"":1,""w"":6,""h"":8},
              {""type"":""rect"",""name"":""Sleeve_R"",""x"":12,""y"":10,""w"":6,""h"":8},
              {""type"":""curve"",""name"":""Collar"",""x"":20,""y"":1,""w"":4,""h"":2,""points"":[[0,0],[4,0],[2,2]]},
              {""type"":""text"",""name"":""Size"",""x"":2,""y"":2,""w"":1,""h"":1,""text"":""M""}]},
            {""type"":""rect"",""name"":""Sheet1"",""x"":0,""y"":0,""w"":30,""h"":30}]}]}";

        /// <summary>
        /// Gives each test its own folder with an empty out subfolder, so file counts never include
        /// another run's exports.
        /// </summary>
        static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alsatec-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            return dir;
        }

        /// <summary>The answers that Load's two dialogs take.</summary>
        static Dialogs Choose(string cdr, string outDir) => new Dialogs(Dialogs.ChooseFile(cdr), Dialogs.ChooseFolder(outDir));

        /// <summary>Chooses the input and output on the Export tab and processes the file.</summary>
        static void Load(MainWindow main)
        {
            // The clicks must stay in this order. The file button's dialog takes the first queued
            // answer (ChooseFile) and the folder button's takes the second (ChooseFolder), so
            // swapping them would feed a folder path to the file dialog.
            main.Click("main_btnSelectExport");
            main.Click("export_btnChangeCDRFile");
            main.Click("export_btnChangeOutputFolder");
            main.Click("export_btnProcessFile");
            // The log text is the failure message, so a failed load shows why.
            Assert.True(WaitStep(main, "Step02_Loaded"), main.Get<RichTextBox>("main_rtbLog").Text);
        }

        /// <summary>
        /// Also waits for the panel to be enabled, so the next click does not land on it while it
        /// is still disabled.
        /// </summary>
        static bool WaitStep(MainWindow main, string step) =>
            MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == step && main.Get<Panel>("export_pnlMain").Enabled);

        [Fact]
        public void ProcessExportsJpgAtTheResolutionAndWritesTheBill()
        {
            string dir = Dir(), cdr = Path.Combine(dir, "nested.cdr"), outDir = Path.Combine(dir, "out");
            File.WriteAllText(cdr, Nested);
            using (var dialogs = Choose(cdr, outDir))
            using (var main = new MainWindow())
            {
                Load(main);
                // The four pieces are Pair_1, Sleeve_L, Sleeve_R and Collar. The size label and
                // the Sheet1 border are not counted.
                Assert.Equal("4", main.Get<Button>("export_btnNumberOfFiles").Text);
                // The width runs from x 1 to 24 (the collar's 20 + 4), so 23; the length runs from
                // y 1 to 25 (the back's 13 + 12), so 24.
                Assert.Equal("23", main.Get<TextBox>("export_txtTotalWidth").Text);
                Assert.Equal("24", main.Get<Button>("export_btnTotalLength").Text);
                Assert.Equal("62.32%", main.Get<Button>("export_btnTotalMediaUsage").Text); // (240 + 48 + 48 + 8) / (23 * 24)
                // A preview entry starts with the piece name, then its size group.
                Assert.StartsWith("Pair_1 M", main.Get<FlowLayoutPanel>("export_flpPreviewData").Controls[0].Text);
                Assert.Equal("3.83", main.Get<Button>("export_btnTotalSquareFeet").Text); // 23 * 24 / 144
                Assert.Equal(4, main.Get<FlowLayoutPanel>("export_flpPreviewData").Controls.Count);

                // At 72 dpi each piece is its size in inches times 72. The 10 x 24 pair gives 720
                // x 1728, a 6 x 8 sleeve 432 x 576 and the 4 x 2 collar 288 x 144. Files are
                // numbered in piece order.
                main.Get<NumericUpDown>("export_nudExportResolution").Value = 72;
                main.Click("export_btnGenerateJPG");
                Assert.True(WaitStep(main, "Step03_ExportingDone"));
                var sizes = Directory.GetFiles(outDir, "*.jpg").OrderBy(f => f).Select(f => { using (var i = Image.FromFile(f)) return Path.GetFileName(f) + " " + i.Width + "x" + i.Height; });
                Assert.Equal(new[] { "001_Pair_1.jpg 720x1728", "002_Sleeve_L.jpg 432x576", "003_Sleeve_R.jpg 432x576", "004_Collar.jpg 288x144" }, sizes);

                main.Click("export_btnGenerateBill");
                // The bill is named after the input file (nested.cdr gives nested_bill.txt) and
                // written to the output folder.
                var bill = File.ReadAllLines(Path.Combine(outDir, "nested_bill.txt"));
                Assert.Contains("Files: 4", bill);
                Assert.Contains("Total Width (in): 23", bill);
                Assert.Contains("Total Length (in): 24", bill);
                Assert.Contains("Media Usage: 62.32%", bill);
                Assert.Contains("Square Feet: 3.83", bill);
                Assert.Contains(dialogs.Shown, s => s.StartsWith("Bill Generated:"));

                // The output folder becomes the Hot Folder tab's source folder.
                main.Click("export_btnGotoHotFolder");
                Assert.Equal(outDir, main.Get<LinkLabel>("hot_llblSourceFolderPath").Text);
            }
        }

        [Fact]
        public void PerformExportingWritesEveryFormat()
        {
            string dir = Dir(), cdr = Path.Combine(dir, "nested.cdr"), outDir = Path.Combine(dir, "out");
            File.WriteAllText(cdr, Nested);
            using (Choose(cdr, outDir))
            using (var main = new MainWindow())
            {
                Load(main);
                // At 100 dpi the 6 x 8 in sleeve's TIFF is 600 x 800 px. The PDF and EPS pages are
                // in points (72 per inch), so they stay 432 x 576 at any resolution.
                main.Get<NumericUpDown>("export_nudExportResolution").Value = 100;
                main.Click("export_btnPerformExporting");
                Assert.True(WaitStep(main, "Step03_ExportingDone"));
                using (var tif = Image.FromFile(Path.Combine(outDir, "002_Sleeve_L.tiff")))
                    Assert.Equal(new Size(600, 800), tif.Size);
                var pdf = File.ReadAllText(Path.Combine(outDir, "002_Sleeve_L.pdf"));
                Assert.StartsWith("%PDF-1.4", pdf);
                Assert.Contains("/MediaBox [0 0 432 576]", pdf);
                Assert.Contains("%%BoundingBox: 0 0 432 576", File.ReadAllText(Path.Combine(outDir, "002_Sleeve_L.eps")));
                // Four files for each of the four pieces.
                Assert.Equal(16, Directory.GetFiles(outDir).Length);
            }
        }

        [Fact]
        public void ResolutionPastTheJpegLimitIsRefusedAndNothingWritten()
        {
            string dir = Dir(), cdr = Path.Combine(dir, "wide.cdr"), outDir = Path.Combine(dir, "out");
            // A single 60 in wide banner, so its width alone sets the limit.
            File.WriteAllText(cdr, @"{""pages"":[{""name"":""P"",""width"":70,""height"":5,""shapes"":[{""type"":""rect"",""name"":""Banner"",""x"":0,""y"":0,""w"":60,""h"":1}]}]}");
            using (var dialogs = Choose(cdr, outDir))
            using (var main = new MainWindow())
            {
                Load(main);
                main.Get<NumericUpDown>("export_nudExportResolution").Value = 1200; // 60 in * 1200 = 72000 px
                main.Click("export_btnGenerateJPG");
                main.Click("export_btnGenerateTiff");
                main.Click("export_btnAllowedInfo");
                // Five dialogs are expected: the two from Load, one refusal each for JPG and TIFF,
                // and the allowed-values message.
                MainWindow.WaitUntil(() => dialogs.Shown.Count == 5, 10);
                Assert.Equal(2, dialogs.Shown.Count(s => s.StartsWith("Values Exceeding DPI Limit:")));
                // 65535 / 60 = 1092.25, rounded down to 1092.
                Assert.Contains(dialogs.Shown, s => s.Contains("highest Resolution allowed is 1092 DPI (now 1200 DPI)")); // 65535 / 60
                Assert.Empty(Directory.GetFiles(outDir));
                // The refused exports leave the step at Loaded.
                Assert.Equal("Step02_Loaded", main.Get<Button>("main_lblCurrentStep").Text);
            }
        }
    }
}
