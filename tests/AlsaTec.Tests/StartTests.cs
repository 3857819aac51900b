using AlsaTec.Forms.General;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class StartTests
    {
        private static readonly MethodInfo ProgramMain = typeof(main_frmMain).Assembly.GetType("AlsaTec.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        private static Thread Start()
        {
            var thread = new Thread(() => ProgramMain.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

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
                Assert.True(MainWindow.WaitUntil(() => (licence = Application.OpenForms.OfType<frmLicenseKey>().FirstOrDefault()) != null, 30));

                Click(licence, "lic_btnActivate");
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 1, 30));
                Assert.StartsWith("No License Key", dialogs.Shown[0]);

                licence.Invoke((Action)(() => Dialogs.All(licence).OfType<TextBox>().Single().Text = "ABCD-1234"));
                Click(licence, "lic_btnActivate");
                Assert.True(MainWindow.WaitUntil(() => dialogs.Shown.Count == 2, 30));
                Assert.StartsWith("License Not Activated: The licence server refused the key", dialogs.Shown[1]);
                Assert.True(licence.Visible);
                Assert.Empty(Application.OpenForms.OfType<main_frmMain>());

                licence.Invoke((Action)licence.Close);
                Assert.True(thread.Join(30000));
            }
        }

        [Fact]
        public void SecondCopyIsRefused()
        {
            // A process under this process's name stands for the copy that is already running.
            string name = Process.GetCurrentProcess().ProcessName;
            string copy = Path.Combine(Path.GetTempPath(), "alsatec-second", name);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy("/bin/sleep", copy, true);
            Process.Start("chmod", "+x \"" + copy + "\"").WaitForExit();
            using (var running = Process.Start(copy, "60"))
            using (var dialogs = new Dialogs())
            {
                try
                {
                    var thread = Start();
                    Assert.True(thread.Join(30000));
                    Assert.Equal("AlsaTec is already running", Assert.Single(dialogs.Shown).Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
                    Assert.Empty(Application.OpenForms.OfType<frmLicenseKey>());
                }
                finally { running.Kill(); }
            }
        }
    }
}
