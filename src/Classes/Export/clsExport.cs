using Corel.Interop.VGCore;
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.General;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Classes.Export
{
    /// <summary>
    /// One export session: reads the shapes of a CDR file and exports each into its own file in the
    /// output folder.
    /// </summary>
    public class clsExport
    {
        /// <summary>
        /// JPEG keeps width and height in 16 bits, so no side may pass 65535 pixels. The other
        /// formats are held to the same limit.
        /// </summary>
        public const int MaxImagePixels = 65535;
        private Document doc;

        public string InputCDRFile { get; set; }
        public string OutputFolder { get; set; }
        /// <summary>
        /// Straight from VDP with no nesting: the size groups are the shapes.
        /// </summary>
        public bool IsDirectExport { get; set; }
        public CurrentExportingStep CurrentStep { get; set; }
        public List<NestedShapes> ExportShapes { get; private set; } = new List<NestedShapes>();
        public double TotalWidth { get; private set; }
        public double TotalLength { get; private set; }
        public double MediaUsage { get; private set; }
        public double SquareFeet { get; private set; }
        public RichTextBox rtbLog { get; set; }
        public Button lblCurrentStep { get; set; }
        public ProgressBar pbrProgress { get; set; }
        public Panel export_pnlMain { get; set; }
        public FlowLayoutPanel export_flpPreviewData { get; set; }
        public NumericUpDown nudExportResolution { get; set; }
        public Button btnNumberOfFiles { get; set; }
        public TextBox txtTotalWidth { get; set; }
        public Button btnTotalLength { get; set; }
        public Button btnTotalMediaUsage { get; set; }
        public Button btnTotalSquareFeet { get; set; }

        public int Resolution => (int)nudExportResolution.Value;
        /// <summary>
        /// The longest side of any shape, in inches.
        /// </summary>
        public double LargestSide => ExportShapes.Select(s => Math.Max(s.Width, s.Height)).DefaultIfEmpty(0).Max();
        /// <summary>
        /// The highest resolution that keeps every image within MaxImagePixels a side.
        /// </summary>
        public int MaxAllowedDPI => LargestSide > 0 ? (int)Math.Floor(MaxImagePixels / LargestSide) : int.MaxValue;
        public bool UnderDPILimit => LargestSide * Resolution <= MaxImagePixels;

        public void UpdateLog(string msg)
        {
            if (rtbLog.InvokeRequired)
            {
                rtbLog.Invoke(new Action(() => UpdateLog(msg)));
                return;
            }
            rtbLog.AppendText(DateTime.Now.ToString("\nhh:mm:ss: ") + msg);
            rtbLog.SelectionStart = rtbLog.TextLength;
            rtbLog.ScrollToCaret();
        }

        private void OnUI(Action a)
        {
            if (rtbLog.InvokeRequired) rtbLog.Invoke(a); else a();
        }

        private void SetStep(CurrentExportingStep step)
        {
            CurrentStep = step;
            OnUI(() => lblCurrentStep.Text = step.ToString());
        }

        /// <summary>
        /// Starts the work on a worker thread with the tab locked until it ends.
        /// </summary>
        private void Run(ThreadStart work)
        {
            pbrProgress.Visible = true;
            export_pnlMain.Enabled = false;
            new Thread(() =>
            {
                try { work(); }
                finally { OnUI(() => { pbrProgress.Visible = false; export_pnlMain.Enabled = true; }); }
            }) { Priority = ThreadPriority.Highest }.Start();
        }

        public void LoadExportData()
        {
            export_flpPreviewData.Controls.Clear();
            UpdateLog("Opening CorelDRAW....");
            Run(DoLoadExportData);
        }

        private void DoLoadExportData()
        {
            try
            {
                var app = CorelSessionManager.GetApplication(true);
                foreach (Document d in app.Documents)
                    d.Close();
                doc = app.OpenDocument(InputCDRFile);
                UpdateLog("Reading CDR File Please wait");
                var shapes = new List<NestedShapes>();
                foreach (Shape s in doc.ActivePage.Shapes)
                {
                    // A VDP page's size groups are its groups. On a nested page the size groups
                    // hold the placed panels and pairs; the sheet borders nesting draws are not
                    // exported.
                    if (IsDirectExport)
                    {
                        if (s.Type == cdrShapeType.cdrGroupShape) shapes.Add(Read(s, s));
                    }
                    else if (s.Type != cdrShapeType.cdrGroupShape)
                    {
                        if (!s.Name.StartsWith("Sheet")) shapes.Add(Read(s, null));
                    }
                    else
                    {
                        foreach (Shape c in s.Shapes)
                            if (c.Type != cdrShapeType.cdrTextShape) shapes.Add(Read(c, s));
                    }
                }
                if (shapes.Count == 0) throw new InvalidDataException(IsDirectExport ? "No size groups found in the file." : "No shapes found in the file.");
                ExportShapes = shapes;
                double left = shapes.Min(s => s.PositionX - s.Width / 2), right = shapes.Max(s => s.PositionX + s.Width / 2);
                double bottom = shapes.Min(s => s.PositionY - s.Height / 2), top = shapes.Max(s => s.PositionY + s.Height / 2);
                TotalWidth = right - left;
                TotalLength = top - bottom;
                MediaUsage = shapes.Sum(s => s.Width * s.Height) / (TotalWidth * TotalLength) * 100;
                SquareFeet = TotalWidth * TotalLength / 144;
                OnUI(() =>
                {
                    foreach (var s in shapes)
                        export_flpPreviewData.Controls.Add(new Button { Image = s.SourceImage, Text = $"{s.PanelName} {s.SourceSize}\n{s.Width:0.##} x {s.Height:0.##}", TextImageRelation = TextImageRelation.ImageAboveText, FlatStyle = FlatStyle.Flat, Size = new Size(130, 150), Tag = "mn" });
                    btnNumberOfFiles.Text = shapes.Count.ToString();
                    txtTotalWidth.Text = TotalWidth.ToString("0.##");
                    btnTotalLength.Text = TotalLength.ToString("0.##");
                    btnTotalMediaUsage.Text = MediaUsage.ToString("0.##") + "%";
                    btnTotalSquareFeet.Text = SquareFeet.ToString("0.##");
                });
                UpdateLog($"{shapes.Count} Shapes loaded for Exporting");
                SetStep(CurrentExportingStep.Step02_Loaded);
            }
            catch (Exception ex)
            {
                UpdateLog(ExceptionReader.GetExceptionMessage(ex, "Loading Export File"));
                SetStep(CurrentExportingStep.Step01_NotLoaded);
            }
        }

        /// <summary>
        /// One shape to export, its size label the last text directly inside the size group.
        /// </summary>
        private NestedShapes Read(Shape s, Shape sizeGroup)
        {
            Shape label = sizeGroup?.Shapes.Cast<Shape>().LastOrDefault(c => c.Type == cdrShapeType.cdrTextShape);
            return new NestedShapes
            {
                Width = s.SizeWidth,
                Height = s.SizeHeight,
                PositionX = s.PositionX,
                PositionY = s.PositionY,
                PanelName = s.Name,
                SourceSize = label?.Text.get_Contents(cdrTextFrames.cdrNativeText) ?? "",
                SourceShape = s,
                SourceImage = Preview(s),
            };
        }

        /// <summary>
        /// The shape exported as a JPEG about 100 pixels on its longer side.
        /// </summary>
        private Image Preview(Shape s)
        {
            string path = Path.ChangeExtension(Path.GetTempFileName(), ".jpg");
            try
            {
                ExportShape(s, path, cdrFilter.cdrJPEG, Math.Max(1, (int)(100 / Math.Max(s.SizeWidth, s.SizeHeight))));
                using (var img = Image.FromFile(path))
                    return new Bitmap(img);
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }

        private void ExportShape(Shape s, string path, cdrFilter filter, int dpi)
        {
            doc.ClearSelection();
            s.AddToSelection();
            doc.Export(path, filter, cdrExportRange.cdrSelection, new StructExportOptions { ResolutionX = dpi, ResolutionY = dpi, ImageType = cdrImageType.cdrRGBColorImage });
        }

        public void SaveOutputAsJPG() => SaveOutput(cdrFilter.cdrJPEG);

        /// <summary>
        /// Exports every shape in each of the formats into the output folder, one file a shape and
        /// format, named by its number and panel name.
        /// </summary>
        public void SaveOutput(params cdrFilter[] filters)
        {
            if (!Directory.Exists(OutputFolder))
            {
                UpdateLog("Output Folder not found: " + OutputFolder);
                return;
            }
            int dpi = Resolution;
            Run(() =>
            {
                try
                {
                    for (int i = 0; i < ExportShapes.Count; i++)
                    {
                        string name = string.Concat(ExportShapes[i].PanelName.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ':' || c == '\\' ? '_' : c));
                        foreach (var f in filters)
                        {
                            string ext = f.ToString().Substring(3).ToLower();
                            ExportShape(ExportShapes[i].SourceShape, Path.Combine(OutputFolder, $"{i + 1:D3}_{name}.{(ext == "jpeg" ? "jpg" : ext)}"), f, dpi);
                        }
                        UpdateLog($"({i + 1} Of {ExportShapes.Count}) Exported {ExportShapes[i].PanelName}");
                    }
                    UpdateLog($"Exporting done at {dpi} DPI into " + OutputFolder);
                    SetStep(CurrentExportingStep.Step03_ExportingDone);
                }
                catch (Exception ex)
                {
                    UpdateLog(ExceptionReader.GetExceptionMessage(ex, "Exporting Files"));
                }
            });
        }

        /// <summary>
        /// Writes the figures the tab shows to a text file in the output folder and returns its path.
        /// </summary>
        public string SaveBill()
        {
            string path = Path.Combine(OutputFolder, Path.GetFileNameWithoutExtension(InputCDRFile) + "_bill.txt");
            File.WriteAllLines(path, new[]
            {
                "Input CDR File: " + InputCDRFile,
                "Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                "Files: " + btnNumberOfFiles.Text,
                "Total Width (in): " + txtTotalWidth.Text,
                "Total Length (in): " + btnTotalLength.Text,
                "Media Usage: " + btnTotalMediaUsage.Text,
                "Square Feet: " + btnTotalSquareFeet.Text,
            });
            UpdateLog("Bill generated at " + path);
            return path;
        }
    }
}
