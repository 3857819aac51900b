/*
 * Tests the main window's header, first-run tutorial, theme colours on tab buttons, settings round
 * trip, screenshot, support zip, reset, interop info and profile dialog. Each test queues Dialogs
 * answers and then opens a MainWindow. Answers are used up in the order dialogs appear. Answers
 * given as Action<Form> fill in the form that opens and press its buttons. Tests that change
 * SettingsManager.Current put the values back at the end, since the settings are saved and read by
 * the other tests.
 */
using AlsaTec.Classes.Settings;
using AlsaTec.Classes.Themes;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ShowsVersionLicenceDaysCorelAndHardwareId()
        {
            using (var dialogs = new Dialogs())
            using (var main = new MainWindow())
            {
                Assert.Contains("42 Days remaining", main.Get<Button>("main_lblVersion").Text);
                // The version shown is the one MainWindow wrote into the settings before creating
                // the form.
                Assert.Equal("CorelDRAW " + SettingsManager.Current.CorelDrawVersion + " Connected", main.Get<Button>("main_btnCorelInfo").Text);
                // The hardware ID is exactly 16 upper-case hex digits after the "HW ID# " prefix.
                Assert.Matches("^HW ID# [0-9A-F]{16}$", main.Get<Button>("main_lblHID").Text);
                // With the tutorial marked as shown, opening the window raises no dialog.
                Assert.Empty(dialogs.Shown);
                // Clicking the ID copies it and reports that with a single information message.
                main.Click("main_lblHID");
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 1));
                Assert.Equal("Information: Hardware ID Copied to Clipboard", dialogs.Shown[0]);
            }
        }

        [Fact]
        public void TutorialOpensOnTheFirstRunOnly()
        {
            using (var dialogs = new Dialogs())
            {
                // On a first run, the tutorial is the one dialog shown, and the flag is then saved
                // as true.
                using (new MainWindow(tutorialShown: false)) { }
                Assert.Single(dialogs.Shown);
                Assert.True(SettingsManager.Current.IsTutorialShown);
                // A window opened with the flag set adds no dialog, so the count stays at one.
                using (new MainWindow(tutorialShown: true)) { }
                Assert.Single(dialogs.Shown);
            }
        }

        [Fact]
        public void TabButtonsSwitchTabsWithTheThemesColours()
        {
            // The theme is set before the window opens so that the form applies it on creation; it
            // is reset to 0 at the end.
            SettingsManager.Current.CurrentTheme = 3;
            using (new Dialogs())
            using (var main = new MainWindow())
            {
                var theme = ThemeFactory.GetTheme(3);
                Assert.Equal(theme.ActionButtonBackColor.ToArgb(), main.Get<Button>("main_btnStopWork").BackColor.ToArgb());
                main.Click("main_btnSelectExport");
                Assert.Equal(3, main.Get<TabControl>("main_tcMain").SelectedIndex);
                // The button of the selected tab turns white, and the other tab buttons keep a
                // different colour.
                Assert.Equal(System.Drawing.Color.White.ToArgb(), main.Get<Button>("main_btnSelectExport").BackColor.ToArgb());
                Assert.NotEqual(System.Drawing.Color.White.ToArgb(), main.Get<Button>("main_btnSelectGrading").BackColor.ToArgb());
            }
            SettingsManager.Current.CurrentTheme = 0;
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            // The current hot folder is kept so it can be restored after the settings form
            // overwrites it.
            string hotFolder = Workbooks.TempPath("hot"), oldHotFolder = SettingsManager.Current.HotFolderPath;
            // Runs when the settings form opens: it fills four fields and presses Save.
            Action<Form> fill = form =>
            {
                form.Controls.Find("settings_nudCanvasWidth", true).OfType<NumericUpDown>().Single().Value = 1234;
                form.Controls.Find("settings_txtFixedFieldName", true).Single().Text = "ORDER-NO";
                form.Controls.Find("settings_txtHotFolderPath", true).Single().Text = hotFolder;
                form.Controls.Find("settings_cboTheme", true).OfType<ComboBox>().Single().SelectedIndex = 3;
                form.Controls.Find("settings_btnSave", true).OfType<Button>().Single().PerformClick();
            };
            using (new Dialogs(fill))
            using (var main = new MainWindow())
            {
                main.Click("main_btnSettings");
                // The open window takes up the new hot folder and theme.
                Assert.Equal(hotFolder, main.Get<LinkLabel>("hot_llblHotFolderPath").Text);
                // The open window also takes the new theme's action-button colour.
                Assert.Equal(ThemeFactory.GetTheme(3).ActionButtonBackColor.ToArgb(), main.Get<Button>("main_btnStopWork").BackColor.ToArgb());
            }
            // Load re-reads the file, so the asserts check what was saved, not only what is in
            // memory.
            SettingsManager.Load();
            Assert.Equal(1234, SettingsManager.Current.CanvasWidth);
            Assert.Equal("ORDER-NO", SettingsManager.Current.FixedFieldName);
            // The changed values are put back and saved so that later tests start from the usual
            // settings.
            SettingsManager.Current.CanvasWidth = 1000;
            SettingsManager.Current.FixedFieldName = "";
            SettingsManager.Current.HotFolderPath = oldHotFolder;
            SettingsManager.Current.CurrentTheme = 0;
            SettingsManager.Save();

            // A file with a JSON error is kept beside the defaults that replace it.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AI-Sublimation", "settings.json");
            // Dropping the comma after the CanvasWidth value makes the JSON invalid; the NotEqual
            // check confirms that the saved text held that exact pair.
            string saved = File.ReadAllText(file), broken = saved.Replace("\"CanvasWidth\": 1000,", "\"CanvasWidth\": 1000");
            Assert.NotEqual(saved, broken);
            File.WriteAllText(file, broken);
            SettingsManager.Load();
            // Loading the broken file leaves its text in settings.json.bak.
            Assert.Equal(broken, File.ReadAllText(file + ".bak"));
            // The good file is written back and reloaded so Current holds the restored values
            // again.
            File.WriteAllText(file, saved);
            SettingsManager.Load();
        }

        [Fact]
        public void ScreenshotIsSavedAsBitmap()
        {
            string path = Workbooks.TempPath("screen.bmp");
            // The file is deleted first, so a file found afterwards must have been written by the
            // capture.
            File.Delete(path);
            using (new Dialogs(Dialogs.ChooseFile(path)))
            using (var main = new MainWindow())
            {
                main.Click("main_btnCapture");
            }
            var bytes = File.ReadAllBytes(path);
            // "BM" is the first two bytes of every BMP file.
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(bytes, 0, 2));
        }

        [Fact]
        public void SupportZipHoldsTheExistingFilesAndTheLog()
        {
            string input = Workbooks.TempPath("input.cdr");
            File.WriteAllText(input, "{}");
            string zip = Workbooks.TempPath("support.zip");
            File.Delete(zip);
            // Yes confirms, the file choice gives the zip path, and OK closes the result message.
            using (var dialogs = new Dialogs(DialogResult.Yes, Dialogs.ChooseFile(zip), DialogResult.OK))
            using (var main = new MainWindow())
            {
                main.Get<LinkLabel>("variable_llblCDRFile").Text = input;
                // One label points at an existing file and the other at a missing one; only the
                // existing file should be zipped.
                main.Get<LinkLabel>("Nesting_lblNestingInput").Text = Workbooks.TempPath("missing.cdr");
                main.Get<RichTextBox>("main_rtbLog").Text = "log line";
                main.Click("main_btnCreateZip");
                Assert.StartsWith("Information: Zip file Successfully Generate", dialogs.Shown.Last());
            }
            using (var archive = ZipFile.OpenRead(zip))
            {
                // Entries are stored by bare file name, and the log is added as logfile.txt
                // holding the rich text box's text.
                Assert.Equal(new[] { "input.cdr", "logfile.txt" }, archive.Entries.Select(e => e.FullName).ToArray());
                using (var reader = new StreamReader(archive.GetEntry("logfile.txt").Open()))
                    Assert.Equal("log line", reader.ReadToEnd());
            }
        }

        [Fact]
        public void ResetAllClearsEveryTab()
        {
            string[] labels = { "grading_llblInputCDRFile", "variable_llblCDRFile", "Nesting_lblNestingInput", "export_llblInputCDRFile", "hot_llblSourceFolderPath", "hot_llblHotFolderPath" };
            // Yes answers the confirmation that Reset All asks for.
            using (new Dialogs(DialogResult.Yes))
            using (var main = new MainWindow())
            {
                foreach (var name in labels) main.Get<LinkLabel>(name).Text = "/tmp/x";
                main.Get<Button>("export_btnNumberOfFiles").Text = "7";
                main.Click("main_btnResetAll");
                // Every label on every tab returns to "None", and the file count returns to "0".
                Assert.All(labels, name => Assert.Equal("None", main.Get<LinkLabel>(name).Text));
                Assert.Equal("0", main.Get<Button>("export_btnNumberOfFiles").Text);
            }
        }

        [Fact]
        public void CorelInfoShowsTheLoadedInterop()
        {
            using (var dialogs = new Dialogs())
            using (var main = new MainWindow())
            {
                // The version is set after the window opens; the info dialog reads it when the
                // button is clicked.
                AlsaTec.Forms.General.main_frmMain.CIV_Version = "24.0.0.0";
                main.Click("main_btnCorelInfo");
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count > 0));
                Assert.Equal(": Assembly Details: V.24.0.0.0", dialogs.Shown[0]);
            }
        }

        [Fact]
        public void ProfileShowsTheLicenceAndDeactivatesIt()
        {
            string shown = null;
            // Runs when the profile form opens: it records the name and key labels, then presses
            // Deactivate; Yes and OK answer the dialogs that follow.
            Action<Form> profile = form =>
            {
                shown = form.Controls.Find("lblName", true).Single().Text + "|" + form.Controls.Find("lblLicenseKey", true).Single().Text;
                form.Controls.Find("btnDeactivate", true).OfType<Button>().Single().PerformClick();
            };
            using (var dialogs = new Dialogs(profile, DialogResult.Yes, DialogResult.OK))
            using (var main = new MainWindow())
            {
                main.Click("main_btnProfile");
                Assert.Equal("Ann Lee|TEST-KEY-0001", shown);
                // Deactivation is recorded on the licence object that MainWindow passed to the
                // form.
                Assert.True(main.License.Deactivated);
            }
        }
    }
}
