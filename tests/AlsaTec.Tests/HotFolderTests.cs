/*
 * Tests the hot-folder tab, which copies the files of a source folder into a hot folder in
 * batches, a set delay apart, and lists each file as "name: status" in a flow panel. The helpers
 * create temporary folders whose files hold their own names, read those statuses, and click a
 * button and then wait for the step label. The tests cover a run split into batches, a file that
 * vanishes between analysis and copying, and the messages shown when steps come out of order.
 */
using AlsaTec.Classes.Settings;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class HotFolderTests
    {
        private static string NewFolder(params string[] files)
        {
            // A random name per call gives each test empty folders of its own.
            string dir = Path.Combine(Path.GetTempPath(), "alsatec-hot-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Each file holds its own name as content, so reading a copied file shows that its
            // content came across too.
            foreach (var f in files) File.WriteAllText(Path.Combine(dir, f), f);
            return dir;
        }

        /// <summary>
        /// Each child's text reads in panel order, as "a.txt: Pending", for example.
        /// </summary>
        private static string[] Statuses(MainWindow main) =>
            main.Get<FlowLayoutPanel>("hot_flpFiles").Controls.Cast<Control>().Select(c => c.Text).ToArray();

        private static void CopyBatch(MainWindow main, string button, string step)
        {
            main.Click(button);
            // Waits up to 30 seconds for the step that ends the batch.
            Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == step, 30));
        }

        [Fact]
        public void CopiesFiveFilesInBatchesOfTwo()
        {
            string src = NewFolder("a.txt", "b.txt", "c.txt", "d.txt", "e.txt"), hot = NewFolder();
            // The two folder choices answer the source-folder and hot-folder buttons in that
            // order.
            using (new Dialogs(Dialogs.ChooseFolder(src), Dialogs.ChooseFolder(hot)))
            using (var main = new MainWindow())
            {
                main.Click("main_btnSelectHotFolder");
                main.Click("hot_btnChangeSourceFolder");
                main.Click("hot_btnChangeHotFolder");
                Assert.Equal(hot, SettingsManager.Current.HotFolderPath);
                main.Get<NumericUpDown>("hot_nudBatchSize").Value = 2;
                // A delay of 0 keeps the run short; the batch size of 2 splits five files into
                // batches of 2, 2 and 1.
                main.Get<NumericUpDown>("hot_nudDelay").Value = 0;
                main.Click("hot_btnAnalyzeData");
                Assert.Equal("5", main.Get<Label>("hot_lblTotalFilesInFolder").Text);
                Assert.All(Statuses(main), s => Assert.EndsWith(": Pending", s));

                // The first batch copies a.txt and b.txt, then pauses before c.txt.
                CopyBatch(main, "hot_btnStartCopying", "Step06_CopyingPaused");
                // Names are sorted because Directory.GetFiles does not promise an order.
                Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(hot).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Equal("b.txt: Copied", Statuses(main)[1]);
                Assert.Equal("c.txt: Pending", Statuses(main)[2]);
                CopyBatch(main, "hot_btnProcessNextBatch", "Step06_CopyingPaused");
                // The third batch holds only e.txt, which completes the run; hence "Batch 3: 1 /
                // 1" and "Total: 5 / 5".
                CopyBatch(main, "hot_btnProcessNextBatch", "Step07_CopyingCompleted");

                Assert.Equal(5, Directory.GetFiles(hot).Length);
                Assert.Equal("e.txt", File.ReadAllText(Path.Combine(hot, "e.txt")));
                Assert.All(Statuses(main), s => Assert.EndsWith(": Copied", s));
                Assert.Equal("Total: 5 / 5", main.Get<Label>("hot_lblGlobalProgress").Text);
                Assert.Equal("Batch 3: 1 / 1", main.Get<Label>("hot_lblBatchProgress").Text);
            }
        }

        [Fact]
        public void FileThatCannotBeCopiedIsMarkedErrorAndTheRestGoOnDelaySecondsApart()
        {
            string src = NewFolder("a.txt", "b.txt", "c.txt", "d.txt"), hot = NewFolder();
            // No answers are queued, and Shown must stay empty, so the copy error has to go to the
            // log rather than to a message box.
            using (var dialogs = new Dialogs())
            using (var main = new MainWindow())
            {
                // As the export tab's hand-off leaves it: only the labels are set.
                main.Click("main_btnSelectHotFolder");
                // The tab reads its folders from these label texts, so setting them stands for
                // choosing the folders.
                main.Get<LinkLabel>("hot_llblSourceFolderPath").Text = src;
                main.Get<LinkLabel>("hot_llblHotFolderPath").Text = hot;
                main.Get<NumericUpDown>("hot_nudDelay").Value = 1;
                main.Click("hot_btnAnalyzeData");
                // b.txt is deleted after analysis, so it is listed as Pending, but its copy fails.
                File.Delete(Path.Combine(src, "b.txt"));

                var watch = Stopwatch.StartNew();
                CopyBatch(main, "hot_btnStartCopying", "Step07_CopyingCompleted");
                // Four files with a 1-second delay leave three gaps, so at least 3 seconds pass
                // even though b.txt fails.
                Assert.True(watch.Elapsed.TotalSeconds >= 3);

                Assert.Equal(new[] { "a.txt: Copied", "b.txt: Error", "c.txt: Copied", "d.txt: Copied" }, Statuses(main));
                Assert.Equal(new[] { "a.txt", "c.txt", "d.txt" }, Directory.GetFiles(hot).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Contains("Error copying b.txt", main.Get<RichTextBox>("main_rtbLog").Text);
                Assert.Empty(dialogs.Shown);
            }
        }

        [Fact]
        public void RefusesCopyingBeforeAnalysisAndAnalysisWithoutFolders()
        {
            using (var dialogs = new Dialogs())
            using (var main = new MainWindow())
            {
                main.Click("main_btnSelectHotFolder");
                // "None" is the label text for a folder that is not loaded.
                main.Get<LinkLabel>("hot_llblSourceFolderPath").Text = "None";
                main.Click("hot_btnStartCopying");
                main.Click("hot_btnAnalyzeData");
                main.Click("hot_btnProcessNextBatch");
                // Each of the three clicks is expected to raise exactly one message: copying
                // before analysis, analysing without folders, and a next batch with nothing
                // pending.
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 3, 10));
                Assert.StartsWith("Data not Analyzed", dialogs.Shown[0]);
                Assert.StartsWith("Folders not Loaded", dialogs.Shown[1]);
                Assert.StartsWith("No Pending Batch", dialogs.Shown[2]);
                // None of the refused actions moves the step.
                Assert.Equal("Step01_NotLoaded", main.Get<Button>("main_lblCurrentStep").Text);
            }
        }
    }
}
