/*
 * Drives the Grading tab of MainWindow end to end. Each test writes a JSON shape file into its own
 * temporary folder and starts a project on it with the New Project button, while a Dialogs
 * instance answers the Open and Create Sizes dialogs. The test then checks the panel rows, the
 * log, the step label and the output file. Panel and Shirt build the JSON of one panel and one
 * shirt group, Cdr wraps them in an 80 x 40 page, and results are polled with MainWindow.WaitUntil
 * before asserting.
 */
using AlsaTec.Classes.CorelDraw;
using AlsaTec.Classes.Settings;
using AlsaTec.Forms.General;
using AlsaTec.User_Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets a fresh main window, folder
    /// and settings value, and Dispose removes them again.
    /// </summary>
    public class GradingTests : IDisposable
    {
        // The start form stays open but hidden, as in the program: the sizes dialog is owned by OpenForms[1].
        private readonly frmLicenseKey start = new frmLicenseKey();
        private readonly MainWindow main;
        /// <summary>
        /// A unique folder per test keeps the written files apart.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "grading-" + Guid.NewGuid())).FullName;

        public GradingTests()
        {
            // Matches the SIZE text that Panel places in every powerclip, which is the text each
            // size's stamp replaces.
            SettingsManager.Current.FixedFieldName = "SIZE";
            start.Show();
            start.Hide();
            main = new MainWindow();
            // Opens the Grading tab before any of its controls are used.
            main.Click("main_btnSelectGrading");
        }

        public void Dispose()
        {
            // The output file is read from its link label, so it must be deleted before the window
            // is disposed.
            File.Delete(main.Get<LinkLabel>("grading_llblOutputFile").Text);
            Directory.Delete(folder, true);
            main.Dispose();
            start.Dispose();
        }

        /// <summary>
        /// A panel is a group holding a title text 15 in below y (the panel's name) and a red 10 x
        /// 14 rect. That rect's powerclip holds a SIZE text and a green 10 x 14 pattern, which
        /// grading resizes.
        /// </summary>
        private static string Panel(string title, int x, int y) =>
            $"{{\"type\":\"group\",\"children\":[{{\"type\":\"text\",\"x\":{x},\"y\":{y + 15},\"w\":3,\"h\":1,\"text\":\"{title}\"}}," +
            $"{{\"type\":\"rect\",\"x\":{x},\"y\":{y},\"w\":10,\"h\":14,\"fill\":\"#FF0000\",\"powerclip\":[" +
            $"{{\"type\":\"text\",\"x\":{x + 4},\"y\":{y + 1},\"w\":2,\"h\":1,\"text\":\"SIZE\"}},{{\"type\":\"rect\",\"x\":{x},\"y\":{y},\"w\":10,\"h\":14,\"fill\":\"#00FF00\"}}]}}]}}";

        /// <summary>
        /// A shirt is a group whose first child is the size text at (x, 0), followed by its panels.
        /// </summary>
        private static string Shirt(string size, int x, params string[] panels) =>
            $"{{\"type\":\"group\",\"children\":[{{\"type\":\"text\",\"x\":{x},\"y\":0,\"w\":1,\"h\":1,\"text\":\"{size}\"}},{string.Join(",", panels)}]}}";

        /// <summary>
        /// Each call writes a new file under the test's folder, holding one 80 x 40 page with the
        /// given shapes.
        /// </summary>
        private string Cdr(params string[] shapes)
        {
            string path = Path.Combine(folder, Guid.NewGuid() + ".cdr");
            File.WriteAllText(path, "{\"pages\":[{\"name\":\"Page 1\",\"width\":80,\"height\":40,\"shapes\":[" + string.Join(",", shapes) + "]}]}");
            return path;
        }

        /// <summary>
        /// Size M with Front1 placed above Back2.
        /// </summary>
        private static string BaseShirt => Shirt("M", 5, Panel("Front1", 5, 20), Panel("Back2", 5, 2));

        /// <summary>Fills the sizes dialog with one size for every panel and confirms it.</summary>
        private static Action<Form> Sizes(string size, int width, int height) => f =>
        {
            // Width and height are what the new size adds to each panel, not its full size.
            f.Controls.Find("txtSizeName", true)[0].Text = size;
            ((NumericUpDown)f.Controls.Find("nudWidth", true)[0]).Value = width;
            ((NumericUpDown)f.Controls.Find("nudHeight", true)[0]).Value = height;
            ((Button)f.Controls.Find("btnAddSize", true)[0]).PerformClick();
            ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
        };

        /// <summary>
        /// The rows are in on-screen order, one per panel of a shirt.
        /// </summary>
        private GradingPanelItem[] Rows => main.Get<FlowLayoutPanel>("grading_flpPanels").Controls.OfType<GradingPanelItem>().ToArray();
        private string Log => main.Get<RichTextBox>("main_rtbLog").Text;
        /// <summary>
        /// Finds the first control with that name anywhere below parent.
        /// </summary>
        private static T In<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        /// <summary>Starts a project on the file, creating size L (+1 in wide, +2 in high) when asked.</summary>
        private Dialogs NewProject(string cdr)
        {
            // The answers must be queued before the click, because the click opens the modal Open
            // dialog at once. The caller disposes the returned Dialogs once the project has
            // loaded.
            var d = new Dialogs(Dialogs.ChooseFile(cdr), Sizes("L", 1, 2));
            main.Click("grading_btnNewProject");
            return d;
        }

        [Fact]
        public void NewProjectLoadsBaseShirtAndCreatesAskedSize()
        {
            string cdr = Cdr(BaseShirt);
            using (var d = NewProject(cdr))
            {
                // Two rows for the base shirt's two panels; the log line marks the end of size
                // creation.
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2 && Log.Contains("sizes have been created")));
                // Only the dialog captions are compared: the text before the first colon.
                Assert.Equal(new[] { "Open", "Create Sizes" }, d.Shown.Select(s => s.Split(':')[0]));
            }
            Assert.Contains("Available Shirts: 1", Log);
            Assert.Contains("Copying 'Back2' Data for Size: L", Log);
            Assert.Equal("Step02_Loaded", main.Get<Button>("main_lblCurrentStep").Text);
            Assert.Equal(cdr, main.Get<LinkLabel>("grading_llblInputCDRFile").Text);
            Assert.True(File.Exists(main.Get<LinkLabel>("grading_llblOutputFile").Text));
            // Rows follow the panels' order in the shirt group.
            Assert.Equal(new[] { "Front1", "Back2" }, Rows.Select(r => In<Button>(r, "btnPanelName").Text));
            var clips = Rows[0].Controls.Find("flpPowerClips", true)[0].Controls.OfType<PowerClipObject>().ToArray();
            Assert.Equal(new[] { "Stamp_PC", "PData_2" }, clips.Select(c => In<Button>(c, "btnPanelName").Text));
            // The background swatch is the control a click on its middle reaches.
            var swatch = In<Panel>(clips[0], "pnlChangeBackground");
            // Hit-testing the swatch's centre returns the swatch itself, so no other control
            // covers it.
            Assert.Same(swatch, swatch.Parent.GetChildAtPoint(swatch.Location + new Size(swatch.Width / 2, swatch.Height / 2)));
            // Size L is stored on each panel with the +1 in width given in the sizes dialog.
            Assert.Equal(new[] { 1.0, 1.0 }, Rows.Select(r => r.SourcePanel.AdditionalSizesList.Single(s => s.SizeName == "L").Width));
        }

        [Fact]
        public void PreviewShowsThePanel()
        {
            using (NewProject(Cdr(BaseShirt)))
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2));
            using (var d = new Dialogs())
            {
                In<Button>(Rows[1], "btnPreview").PerformClick();
                // The preview window has the caption Preview and no message text, since it is not
                // a message box.
                Assert.Equal(new[] { "Preview: " }, d.Shown);
            }
        }

        [Fact]
        public void StampColourAppliesToAllPanels()
        {
            using (NewProject(Cdr(BaseShirt)))
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2));
            // The colour is set on the second row only; the button then copies it to every row's
            // swatch and to every source panel's stamp colour.
            Rows[1].pnlStampColor.BackColor = Color.FromArgb(255, 128, 0);
            In<Button>(Rows[1], "btnApplyColorToAll").PerformClick();
            Assert.All(Rows, r => Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), r.pnlStampColor.BackColor.ToArgb()));
            Assert.All(Rows, r => Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), r.SourcePanel.SelectedStampColor.ToArgb()));
        }

        [Fact]
        public void ApplyGradingResizesPatternsStampsSizesAndSaves()
        {
            using (NewProject(Cdr(BaseShirt)))
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2));
            Rows[0].pnlStampColor.BackColor = Color.FromArgb(255, 128, 0);
            In<Button>(Rows[0], "btnApplyColorToAll").PerformClick();
            // Only Front1 asks for a stamp.
            In<CheckBox>(Rows[0], "chkStampRequired").Checked = true;
            main.Click("grading_btnApplyGrading");
            Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == "Step04_FileSaved"));

            // The top-level shapes of the saved file are the shirts, one per size.
            var shirts = JObject.Parse(File.ReadAllText(main.Get<LinkLabel>("grading_llblOutputFile").Text))["pages"][0]["shapes"];
            JToken ShirtOf(string size) => shirts.Single(s => s["children"].Any(c => (string)c["text"] == size));
            var large = ShirtOf("L")["children"].Where(c => c["powerclip"] != null).ToArray();
            // Each graded panel is named after its base panel with the size added, such as
            // Back2-L.
            Assert.Equal(new[] { "Back2-L", "Front1-L" }, large.Select(p => (string)p["name"]).OrderBy(n => n));
            foreach (var panel in large)
            {
                // 10 + 1 = 11 wide and 14 + 2 = 16 high, for both the panel and the green pattern
                // inside it.
                Assert.Equal(new[] { 11.0, 16.0 }, new[] { (double)panel["w"], (double)panel["h"] });
                var pattern = panel["powerclip"].Single(c => (string)c["fill"] == "#00FF00");
                Assert.Equal(new[] { 11.0, 16.0 }, new[] { (double)pattern["w"], (double)pattern["h"] });
                Assert.Equal("L", (string)panel["powerclip"].Single(c => (string)c["name"] == "Stamp_PC")["text"]);
            }
            // The base shirt's stamp text becomes its size; the panel asking for a stamp gets one in the chosen colour.
            var front = ShirtOf("M")["children"].Single(c => c["powerclip"] != null && c["powerclip"].Any(k => (string)k["name"] == "SizeStamp_M"));
            Assert.Equal("M", (string)front["powerclip"].Single(c => (string)c["name"] == "Stamp_PC")["text"]);
            // RGB 255, 128, 0 becomes CMYK 0, 50, 100, 0: magenta is 1 - 128/255, about 50%, and
            // yellow is 1 - 0, 100%.
            Assert.Equal("cmyk(0,50,100,0)", (string)front["powerclip"].Single(c => (string)c["name"] == "SizeStamp_M")["fill"]);
            Assert.Contains("Output File Sucessfully generated", Log);
        }

        [Fact]
        public void GradedFileGoesToVariableData()
        {
            using (NewProject(Cdr(BaseShirt)))
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2));
            main.Click("grading_btnApplyGrading");
            Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == "Step04_FileSaved"));
            string graded = main.Get<LinkLabel>("grading_llblOutputFile").Text;
            // Two Yes answers for the two questions the move to variable data asks.
            using (new Dialogs(DialogResult.Yes, DialogResult.Yes))
            {
                main.Click("grading_btnGotoVDP");
                Assert.True(MainWindow.WaitUntil(() => main.Get<Button>("main_lblCurrentStep").Text == "Step 02: Project Files Loaded"), Log);
            }
            Assert.Equal(graded, main.Get<LinkLabel>("variable_llblCDRFile").Text);
            // One row each for the M and L shirts of the graded file.
            Assert.Equal(2, main.Get<FlowLayoutPanel>("variable_flpShirtsData").Controls.Count);
        }

        [Fact]
        public void FileWithAShapeOutsideAShirtGroupIsRefused()
        {
            // The loose rect belongs to no shirt group, so the file is refused.
            using (var d = NewProject(Cdr("{\"type\":\"rect\",\"x\":1,\"y\":1,\"w\":2,\"h\":2}", BaseShirt)))
            {
                Assert.True(MainWindow.WaitUntil(() => Log.Contains("All Shirts should be properly grouped") && main.Get<Panel>("grading_pnlMain").Enabled));
                MainWindow.Pump();
                // The sizes dialog never opens for a refused file.
                Assert.Equal(new[] { "Open" }, d.Shown.Select(s => s.Split(':')[0]));
            }
            Assert.Empty(Rows);
            Assert.Equal("Step01_NotLoaded", main.Get<Button>("main_lblCurrentStep").Text);
            // CorelDRAW's Optimization is off again after the failure.
            Assert.False(CorelSessionManager.GetApplication().Optimization);
        }

        [Fact]
        public void GradingThatFailsIsNotReportedAsSaved()
        {
            // Both shirts have two panels, but the L shirt has Sleeve2 where the base has Back2,
            // so loading works and applying grading fails.
            using (NewProject(Cdr(BaseShirt, Shirt("L", 30, Panel("Front1", 30, 20), Panel("Sleeve2", 30, 2)))))
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2 && main.Get<Button>("main_lblCurrentStep").Text == "Step02_Loaded"));
            main.Click("grading_btnApplyGrading");
            Assert.True(MainWindow.WaitUntil(() => Log.Contains("Error Applying Grading") && main.Get<Panel>("grading_pnlMain").Enabled));
            // A failed grading sets the step back to NotLoaded instead of FileSaved.
            Assert.Equal("Step01_NotLoaded", main.Get<Button>("main_lblCurrentStep").Text);
            Assert.False(CorelSessionManager.GetApplication().Optimization);
        }

        [Fact]
        public void SizesThatFailLeaveCorelDrawOptimizationOff()
        {
            // A shirt without its size label cannot give the new sizes a label.
            using (NewProject(Cdr("{\"type\":\"group\",\"children\":[" + Panel("Front1", 5, 20) + "]}")))
                Assert.True(MainWindow.WaitUntil(() => Log.Contains("Error Applying Grading")));
            Assert.False(CorelSessionManager.GetApplication().Optimization);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)] // shirts of 1 and 3 panels average to the base shirt's 2
        public void TemplateWithOtherPanelCountIsNotGraded(bool uneven)
        {
            string other = Shirt("L", 30, Panel("Front1", 30, 20));
            string cdr = uneven ? Cdr(BaseShirt, other, Shirt("XL", 50, Panel("Front1", 50, 20), Panel("Back2", 50, 2), Panel("Sleeve3", 65, 2))) : Cdr(BaseShirt, other);
            string before = File.ReadAllText(cdr);
            using (var d = NewProject(cdr))
            {
                Assert.True(MainWindow.WaitUntil(() => Rows.Length == 2 && main.Get<Button>("main_lblCurrentStep").Text == "Step02_Loaded"));
                // No sizes dialog is shown once the panel counts disagree.
                Assert.Equal(new[] { "Open" }, d.Shown.Select(s => s.Split(':')[0]));
            }
            Assert.Contains("The number of Panels in Shirts mismatch", Log);
            main.Click("grading_btnApplyGrading");
            Assert.True(MainWindow.WaitUntil(() => Log.Contains("Stopping Grading Process")));
            Assert.Contains("Size exists, but number of panels differs.", Log);
            // The stopped grading leaves the output file the same as the input file.
            Assert.Equal(before, File.ReadAllText(main.Get<LinkLabel>("grading_llblOutputFile").Text));
        }
    }
}
