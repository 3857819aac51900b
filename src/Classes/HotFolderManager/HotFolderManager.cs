/*
 * Copies the files of a source folder into a hot folder batch by batch. Each file's status is
 * shown in a list of labels, and progress is shown on two bars. LoadFolders sets the folders, and
 * AnalyzeData lists the files and resets all progress. Each CopyNextBatch call then copies the
 * next BatchSize files on a background thread and leaves the step at CopyingPaused or
 * CopyingCompleted. Files, Statuses and fileLabels are parallel lists with one index per file.
 * nextIndex carries the position from one batch to the next. UI updates from the worker go through
 * the owning control's Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Classes.HotFolderManager
{
    /// <summary>
    /// Copies a source folder's files into the hot folder in batches.
    /// </summary>
    public class HotFolderManager
    {
        #region --Properties
        public string SourceFolder { get; set; }
        public string HotFolder { get; set; }
        public int BatchSize { get; set; }
        public int Delay { get; set; }
        public RichTextBox rtbLog { get; set; }
        public Button lblCurrentStep { get; set; }
        public FlowLayoutPanel flpFiles { get; set; }
        public Label lblTotalFilesInFolder { get; set; }
        public Label lblGlobalProgress { get; set; }
        public Label lblBatchProgress { get; set; }
        public ProgressBar pbrGlobalProgress { get; set; }
        public ProgressBar pbrBatchProgress { get; set; }
        public CurrentHotFolderStep CurrentStep { get; private set; }
        #endregion
        /// <summary>
        /// AnalyzeData rebuilds Files, Statuses and fileLabels together, so their counts and
        /// indexes always match.
        /// </summary>
        private List<string> Files = new List<string>();
        private List<FileStatuses> Statuses = new List<FileStatuses>();
        private readonly List<Label> fileLabels = new List<Label>();
        /// <summary>
        /// This is the index of the first file not yet tried. Each batch starts here and moves it
        /// forward file by file, so a file that failed is not tried again by a later batch.
        /// </summary>
        private int nextIndex;
        /// <summary>
        /// Counts the batches since the last AnalyzeData, for the log and the batch label.
        /// </summary>
        private int batchNumber;

        /// <summary>
        /// Takes both folders; Loaded only when both exist.
        /// </summary>
        public void LoadFolders(string sourceFolder, string hotFolder)
        {
            SourceFolder = sourceFolder;
            HotFolder = hotFolder;
            // Only checks that both folders exist; the file list is not read until AnalyzeData.
            SetStep(Directory.Exists(SourceFolder) && Directory.Exists(HotFolder) ? CurrentHotFolderStep.Step02_Loaded : CurrentHotFolderStep.Step01_NotLoaded);
        }

        public void UpdateLog(string msg)
        {
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new Action(() => UpdateLog(msg)));
                return;
            }
            rtbLog.AppendText(DateTime.Now.ToString("\nhh:mm:ss: ") + msg);
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.SelectionLength = 0;
            rtbLog.ScrollToCaret();
        }

        private void SetStep(CurrentHotFolderStep step)
        {
            CurrentStep = step;
            UI(() => lblCurrentStep.Text = step.ToString());
        }

        private void UI(Action action)
        {
            // From the worker thread, the action runs on the thread that owns lblCurrentStep;
            // every label and progress update goes through here.
            if (lblCurrentStep.InvokeRequired) lblCurrentStep.Invoke(new MethodInvoker(action));
            else action();
        }

        /// <summary>
        /// Lists the source folder's files, each shown Pending in flpFiles.
        /// </summary>
        public void AnalyzeData()
        {
            // Only files directly in the folder are listed, not subfolders. They are sorted by
            // name, ignoring case, so the copy order is the same from run to run.
            Files = Directory.GetFiles(SourceFolder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            Statuses = Files.Select(f => FileStatuses.Pending).ToList();
            nextIndex = 0;
            batchNumber = 0;
            flpFiles.Controls.Clear();
            fileLabels.Clear();
            foreach (string file in Files)
            {
                var lbl = new Label { AutoSize = true, Text = Path.GetFileName(file) + ": " + FileStatuses.Pending };
                fileLabels.Add(lbl);
                flpFiles.Controls.Add(lbl);
            }
            lblTotalFilesInFolder.Text = Files.Count.ToString();
            // Kept at least 1, even for an empty folder.
            pbrGlobalProgress.Maximum = Math.Max(Files.Count, 1);
            pbrGlobalProgress.Value = 0;
            pbrBatchProgress.Value = 0;
            lblGlobalProgress.Text = "";
            lblBatchProgress.Text = "";
            UpdateLog(Files.Count + " file(s) found in " + SourceFolder);
            SetStep(CurrentHotFolderStep.Step03_DataAnalyzed);
        }

        /// <summary>
        /// Copies the next batch on a worker thread, from the first batch (DataAnalyzed) or after
        /// a pause.
        /// </summary>
        public void CopyNextBatch()
        {
            SetStep(CurrentHotFolderStep.Step04_CopyingStart);
            // As a background thread, an unfinished batch does not keep the process alive on exit.
            new Thread(DoCopyBatch) { IsBackground = true }.Start();
        }

        private void DoCopyBatch()
        {
            // The end index is exclusive, and a BatchSize of zero or less counts as 1. Example:
            // with nextIndex 10, BatchSize 4 and 12 files, end is 12, so this batch copies 2
            // files.
            int end = Math.Min(nextIndex + Math.Max(BatchSize, 1), Files.Count);
            int first = nextIndex;
            batchNumber++;
            UpdateLog("Batch " + batchNumber + ": copying " + (end - first) + " file(s)...");
            // Every file of the batch is marked Waiting before any is copied, so the whole batch
            // shows as queued.
            for (int i = first; i < end; i++) SetStatus(i, FileStatuses.Waiting);
            UI(() => { pbrBatchProgress.Maximum = Math.Max(end - first, 1); pbrBatchProgress.Value = 0; });
            for (int i = first; i < end; i++)
            {
                // Files are dropped Delay seconds apart so the RIP picks them up one by one.
                if (i > first && Delay > 0) Thread.Sleep(Delay * 1000);
                SetStatus(i, FileStatuses.Copying);
                try
                {
                    // Passing true overwrites a file of the same name already in the hot folder.
                    File.Copy(Files[i], Path.Combine(HotFolder, Path.GetFileName(Files[i])), true);
                    SetStatus(i, FileStatuses.Copied);
                }
                catch (Exception ex)
                {
                    // A failed copy is logged and marked Error, and the loop goes on with the next
                    // file.
                    SetStatus(i, FileStatuses.Error);
                    UpdateLog("Error copying " + Path.GetFileName(Files[i]) + ": " + ex.Message);
                }
                // Moves forward after each file whether or not it copied, so the next batch begins
                // after it.
                nextIndex = i + 1;
                // done counts within this batch and nextIndex across all files. Example: with
                // first 10 and i 11, done is 2 and the total shows 12.
                int done = i + 1 - first;
                UI(() =>
                {
                    pbrBatchProgress.Value = done;
                    lblBatchProgress.Text = "Batch " + batchNumber + ": " + done + " / " + (end - first);
                    pbrGlobalProgress.Value = nextIndex;
                    lblGlobalProgress.Text = "Total: " + nextIndex + " / " + Files.Count;
                });
            }
            // The batch counts as complete once every file has been tried. Files that failed are
            // counted as errors and are not retried.
            if (nextIndex >= Files.Count)
            {
                UpdateLog("Copying completed: " + Statuses.Count(s => s == FileStatuses.Copied) + " copied, " + Statuses.Count(s => s == FileStatuses.Error) + " error(s).");
                SetStep(CurrentHotFolderStep.Step07_CopyingCompleted);
            }
            else
            {
                UpdateLog("Batch " + batchNumber + " done. Click Process Next Batch to continue.");
                SetStep(CurrentHotFolderStep.Step06_CopyingPaused);
            }
        }

        private void SetStatus(int index, FileStatuses status)
        {
            Statuses[index] = status;
            // The index is passed in, so each delegate updates the label of its own file.
            UI(() => fileLabels[index].Text = Path.GetFileName(Files[index]) + ": " + status);
        }
    }
}
