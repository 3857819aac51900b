using AlsaTec.Classes.Settings;
using AlsaTec.Forms.General;
using AlsaTec.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using AlsaTec.Classes;
using System.Security.Cryptography;

namespace AlsaTec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Settings must be loaded first, since the folder checks below read CorelFolderPath.
            SettingsManager.Load();
            //prevent running a second instance of the program

            string thisprocessname = Process.GetCurrentProcess().ProcessName;
            // The count includes this process, so more than one match means another copy with the
            // same process name is running.
            if (Process.GetProcesses().Count(p => p.ProcessName == thisprocessname) > 1)
            {
                MessageBox.Show(Resources.software_name + " is already running");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            EnsureCorelPath();

            // Must be attached before DetectCorelInterop and before any form touches interop
            // types, or those loads fail before the handler can answer.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            DetectCorelInterop();

            Application.Run(new frmLicenseKey());
        }
        /// <summary>
        /// Reports through main_frmMain.is_CIV_loaded whether the suite's automation interop can be
        /// used; any failure, including a missing or unset folder path, leaves it false instead of
        /// throwing.
        /// </summary>
        private static void DetectCorelInterop()
        {
            try
            {
                string dllPath = Path.Combine(SettingsManager.Current.CorelFolderPath, "Assemblies", "Corel.Interop.VGCore.dll");
                if (!File.Exists(dllPath))
                {
                    main_frmMain.is_CIV_loaded = false;
                    return;
                }

                // Already loaded?
                var asm = AppDomain.CurrentDomain
                    .GetAssemblies()
                    .FirstOrDefault(a => a.GetName().Name == "Corel.Interop.VGCore");
                // Not loaded yet? Load it manually
                if (asm == null)
                {
                    // LoadFrom is used because the interop lives in the suite's folder, not the
                    // probing path; its own dependencies are then found by
                    // CurrentDomain_AssemblyResolve.
                    asm = Assembly.LoadFrom(dllPath);
                }

                // If we reach here, the interop is usable
                main_frmMain.is_CIV_loaded = true;
                main_frmMain.CIV_Version = asm.GetName().Version.ToString();
            }
            catch
            {
                main_frmMain.is_CIV_loaded = false;
            }
        }
        /// <summary>
        /// A set path that no longer exists prompts for a new one; a path that is still empty
        /// afterwards prompts again.
        /// </summary>
        private static void EnsureCorelPath()
        {
            var _settings = SettingsManager.Current;
            string oldPath = SettingsManager.Current.CorelFolderPath;
            // if Corel folder path not exist, it means Corel is not installed in PC
            if (!String.IsNullOrEmpty(oldPath) && !Directory.Exists(oldPath))
            {
                using (var frmSet = new frmSetInstallationPath(false))
                {
                    frmSet.ShowDialog(); // let user browse for Corel folder path
                }
            }

            // if couldn't get the Corel folder path, ask user to install Corel or select path manually
            if (string.IsNullOrEmpty(_settings.CorelFolderPath))
            {
                using (var frmSet = new frmSetInstallationPath(false))
                {
                    frmSet.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Resolves any assembly the runtime cannot find by looking for "&lt;simple name&gt;.dll"
        /// in the suite's Assemblies folder; returning null lets the normal load failure happen.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string _CorelAssembliesFolderPath = Path.Combine(SettingsManager.Current.CorelFolderPath, "Assemblies");
            string _AssemblyName = new AssemblyName(args.Name).Name + ".dll";
            string _AssemblyPath = Path.Combine(_CorelAssembliesFolderPath, _AssemblyName);

            if (File.Exists(_AssemblyPath))
            {
                return Assembly.LoadFrom(_AssemblyPath);
            }
            return null;
        }
    }
}
