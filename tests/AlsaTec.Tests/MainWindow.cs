using AlsaTec.Classes.License;
using AlsaTec.Classes.Settings;
using AlsaTec.Forms.General;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlsaTec.Tests
{
    /// <summary>
    /// The main window behind the licence, shown as frmLicenseKey would show it, with the
    /// CorelDRAW stand-in install set up as the start command lays it out.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public main_frmMain Form { get; }
        public TestLicense License { get; } = new TestLicense();

        public MainWindow(bool tutorialShown = true)
        {
            UseStandInInstall();
            SettingsManager.Current.IsTutorialShown = tutorialShown;
            Form = new main_frmMain(new CompleteValidationArgs { License = License });
            Form.Show();
            Pump();
        }

        /// <summary>
        /// Copies the interop stand-in into a CorelDRAW-like folder and points the settings at it.
        /// </summary>
        public static string UseStandInInstall()
        {
            string folder = Path.Combine(Path.GetTempPath(), "alsatec-corel", "Programs64");
            string assemblies = Path.Combine(folder, "Assemblies");
            Directory.CreateDirectory(assemblies);
            string vgcore = typeof(Corel.Interop.VGCore.ApplicationClass).Assembly.Location;
            foreach (var name in new[] { "Corel.Interop.VGCore.dll", "Corel.Interop.CorelDRAW.dll" })
                File.Copy(Path.Combine(Path.GetDirectoryName(vgcore), name), Path.Combine(assemblies, name), true);
            SettingsManager.Current.CorelFolderPath = folder;
            SettingsManager.Current.CorelDrawVersion = FileVersionInfo.GetVersionInfo(vgcore).FileVersion;
            SettingsManager.Current.IsTutorialShown = true;
            SettingsManager.Save();
            main_frmMain.is_CIV_loaded = true;
            return folder;
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump();
        }

        /// <summary>Runs the window's messages until the condition holds; false on time-out.</summary>
        public static bool WaitUntil(Func<bool> condition, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Pump();
            return true;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
