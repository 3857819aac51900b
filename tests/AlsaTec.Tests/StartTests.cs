/*
 * Runs the application's entry point to check the licence form and single-instance start. One test
 * calls the non-public Main by reflection on its own STA thread. It drives the licence form
 * through posted clicks and reads the messages collected by Dialogs. The other test runs the start
 * script twice as child processes under Mono's trace and compares what each one printed. Both
 * tests poll with MainWindow.WaitUntil, so each step waits for what the previous step showed.
 */
using AlsaTec.Forms.General;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Main is not public, so it is looked up once by reflection on the Program type in the
        /// main form's assembly.
        /// </summary>
        private static readonly MethodInfo ProgramMain = typeof(main_frmMain).Assembly.GetType("AlsaTec.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        private static Thread Start()
        {
            // Main runs on its own thread so the test thread stays free to poll and post clicks.
            // The thread must be made STA before Start, as Windows Forms requires.
            var thread = new Thread(() => ProgramMain.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// BeginInvoke posts the click to the form's UI thread and returns at once, so a modal
        /// message opened by the click cannot block the test. Single fails unless exactly one
        /// button has that name.
        /// </summary>
        private static void Click(Form form, string button) =>
            form.BeginInvoke((Action)(() => Dialogs.All(form).OfType<Button>().Single(b => b.Name == button).PerformClick()));

        [Fact]
        public void LicenceFormRefusesEmptyAndUnknownKeys()
        {
            MainWindow.UseStandInInstall();
            using (var dialogs = new Dialogs())
            {
                var thread = Start();
                Form licence = null;
                // Polls for up to 30 for the licence form among the open forms and keeps it for
                // the later clicks.
                Assert.True(MainWindow.WaitUntil(() => (licence = Application.OpenForms.OfType<frmLicenseKey>().FirstOrDefault()) != null, 30));

                Click(licence, "lic_btnActivate");
                // Each message the form shows adds one entry to dialogs.Shown, so the count marks
                // which click has been answered.
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 1, 30));
                Assert.StartsWith("No License Key", dialogs.Shown[0]);

                // Invoke, unlike BeginInvoke, waits until the text is set on the UI thread, so the
                // next click reads the new key.
                licence.Invoke((Action)(() => Dialogs.All(licence).OfType<TextBox>().Single().Text = "ABCD-1234"));
                Click(licence, "lic_btnActivate");
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 2, 30));
                Assert.StartsWith("License Not Activated: The licence server refused the key", dialogs.Shown[1]);
                // A refused key leaves the licence form open and creates no main form.
                Assert.True(licence.Visible);
                Assert.Empty(Application.OpenForms.OfType<main_frmMain>());

                // Closing the licence form lets Main return, and the thread must then end within
                // 30000 ms.
                licence.Invoke((Action)licence.Close);
                Assert.True(thread.Join(30000));
            }
        }

        /// <summary>
        /// Runs the start command (start.sh) with Mono's trace of what it shows: message boxes and
        /// the licence form.
        /// </summary>
        private static (Process process, StringBuilder output) StartCommand()
        {
            // Walks up from the test output folder to the first folder that holds start.sh, which
            // becomes the working directory.
            var repo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(repo.FullName, "start.sh"))) repo = repo.Parent;
            var info = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = repo.FullName, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // The trace option makes Mono print calls into MessageBox and the licence form, and
            // the second test searches the output for those lines.
            info.EnvironmentVariables["MONO_ENV_OPTIONS"] = "--trace=T:System.Windows.Forms.MessageBox,T:AlsaTec.Forms.General.frmLicenseKey";
            var output = new StringBuilder();
            var process = new Process { StartInfo = info };
            // Output and error lines arrive on separate threads, so both handlers append under a
            // lock on the builder.
            DataReceivedEventHandler add = (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.OutputDataReceived += add;
            process.ErrorDataReceived += add;
            process.Start();
            // The asynchronous reads can only begin after Start, and without them the handlers
            // never run.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return (process, output);
        }

        private static string Text(StringBuilder output) { lock (output) return output.ToString(); }

        [Fact]
        public void SecondCopyIsRefused()
        {
            MainWindow.UseStandInInstall();
            var first = StartCommand();
            try
            {
                // The first copy counts as up once its licence form is traced. Only then is the
                // second copy started, which fixes the order of the two.
                Assert.True(MainWindow.WaitUntil(() => Text(first.output).Contains("frmLicenseKey"), 240), Text(first.output));
                var second = StartCommand();
                try
                {
                    Assert.True(MainWindow.WaitUntil(() => Text(second.output).Contains("MessageBox:Show"), 240), Text(second.output));
                    // The second copy must show the already-running message instead of a licence
                    // form, and the first copy must show no message at all.
                    Assert.Contains(":AlsaTec is already running])", Text(second.output));
                    Assert.DoesNotContain("frmLicenseKey", Text(second.output));
                    Assert.DoesNotContain("MessageBox", Text(first.output));
                }
                finally { second.process.Kill(); }
            }
            finally { first.process.Kill(); }
        }
    }
}
