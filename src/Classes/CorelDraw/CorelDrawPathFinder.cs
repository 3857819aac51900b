/*
 * Looks for CorelDRAW installs under two fixed roots, C:\Program Files\Corel and C:\Program Files
 * (x86)\Corel. An install counts when a subfolder has Programs64\Assemblies (first root) or
 * Programs\Assemblies (second root) holding both Corel.Interop.CorelDRAW.dll and
 * Corel.Interop.VGCore.dll. FindCorelDrawPath saves the first match into SettingsManager.Current
 * and tells the user. GetCorelDRAWPath returns that same folder without saving it.
 * GetAllValidCorelDRAWPath collects every match, also one folder deeper, through
 * ValidateCorelDRAWPAth. OpenFileDirectory is a separate helper that shows a file in Explorer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AlsaTec.Classes.Settings;

namespace AlsaTec.Classes.CorelDraw
{
    class CorelDrawPathFinder
    {
        /// <summary>
        /// Stops at the first match. The 64-bit root is searched before the x86 root, so a 64-bit
        /// install wins when both exist. Within a root, subfolders are taken in the order
        /// Directory.GetDirectories returns them.
        /// </summary>
        public static void FindCorelDrawPath()
        {
            string programFolderName = "Programs";
            string programFolderName64 = "Programs64";
            string assemblyFolderName = "Assemblies";


            string corelDraw = "Corel.Interop.CorelDRAW.dll";
            string corelDraw_vgCore = "Corel.Interop.VGCore.dll";
            {
                // Only drive C is searched. An install anywhere else is not found here and must be
                // chosen by hand in Settings.
                string ProgramFilesPath = "C:\\Program Files\\Corel";
                if (Directory.Exists(ProgramFilesPath))
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath);
                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        // Under this root only Programs64 is tried. A Programs folder here is
                        // never checked, and the x86 root checks only Programs.
                        string assembliesFolderPath = subdirectory + "\\" + programFolderName64 + "\\" + assemblyFolderName;
                        if (Directory.Exists(assembliesFolderPath))
                        {
                            string filePath = assembliesFolderPath + "\\" + corelDraw;
                            string filePath_vgcore = assembliesFolderPath + "\\" + corelDraw_vgCore;
                            // Both interop DLLs must be present. A folder with only one of them is
                            // skipped and the search goes on.
                            if (File.Exists(filePath) && File.Exists(filePath_vgcore))
                            {
                                // Saved as the installation chooser saves them: the folder above
                                // Assemblies and the interop's version.
                                string verinfo = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
                                SettingsManager.Current.CorelFolderPath = subdirectory + "\\" + programFolderName64;
                                SettingsManager.Current.CorelDrawVersion = verinfo;
                                SettingsManager.Save();
                                // The settings are saved before this message, so they persist even
                                // though the running program keeps its old path until restarted.
                                MessageBox.Show("CorelDRAW " + verinfo + " Installation Sucessfully detected. Please restart Software to apply changes", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                        }
                    }
                }

                string ProgramFilesPath_x86 = "C:\\Program Files (x86)\\Corel";
                if (Directory.Exists(ProgramFilesPath_x86))
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath_x86);
                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        string assembliesFolderPath = subdirectory + "\\" + programFolderName + "\\" + assemblyFolderName;
                        if (Directory.Exists(assembliesFolderPath))
                        {
                            string filePath = assembliesFolderPath + "\\" + corelDraw;
                            string filePath_vgcore = assembliesFolderPath + "\\" + corelDraw_vgCore;
                            if (File.Exists(filePath) && File.Exists(filePath_vgcore))
                            {
                                // The x86 branch saves the same two settings as the 64-bit branch,
                                // but its message leaves out the version.
                                SettingsManager.Current.CorelFolderPath = subdirectory + "\\" + programFolderName;
                                SettingsManager.Current.CorelDrawVersion = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
                                SettingsManager.Save();
                                MessageBox.Show("CorelDRAW Installation Sucessfully detected. Please restart Software to apply changes", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                        }
                    }
                }
            }
            // This is reached when neither root exists or no subfolder passes, and the settings
            // are left unchanged.
            MessageBox.Show("Couldn't Detect CorelDRAW on this PC. Please manually choose installation path from Settings.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        /// <summary>
        /// Returns the folder above Assemblies (Programs64, or Programs for a 32-bit install), as
        /// FindCorelDrawPath saves it. It returns "" when nothing is found.
        /// </summary>
        public static string GetCorelDRAWPath()
        {
            string programFolderName = "Programs";
            string programFolderName64 = "Programs64";
            string assemblyFolderName = "Assemblies";


            string corelDraw = "Corel.Interop.CorelDRAW.dll";
            string corelDraw_vgCore = "Corel.Interop.VGCore.dll";
            {
                string ProgramFilesPath = "C:\\Program Files\\Corel";
                if (Directory.Exists(ProgramFilesPath))
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath);
                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        // The returned path ends at Programs64, not at Assemblies. This is the
                        // folder that CorelSessionManager joins with CorelDRW.exe.
                        string PathBy64 = subdirectory + "\\" + programFolderName64;
                        string assembliesFolderPath = PathBy64 + "\\" + assemblyFolderName;
                        if (Directory.Exists(assembliesFolderPath))
                        {
                            string filePath = assembliesFolderPath + "\\" + corelDraw;
                            string filePath_vgcore = assembliesFolderPath + "\\" + corelDraw_vgCore;
                            if (File.Exists(filePath) && File.Exists(filePath_vgcore))
                            {
                                return PathBy64;
                            }

                        }
                    }
                }

                string ProgramFilesPath_x86 = "C:\\Program Files (x86)\\Corel";
                if (Directory.Exists(ProgramFilesPath_x86))
                {
                    string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath_x86);
                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        string assembliesFolderPath = subdirectory + "\\" + programFolderName + "\\" + assemblyFolderName;
                        if (Directory.Exists(assembliesFolderPath))
                        {
                            string filePath = assembliesFolderPath + "\\" + corelDraw;
                            string filePath_vgcore = assembliesFolderPath + "\\" + corelDraw_vgCore;
                            if (File.Exists(filePath) && File.Exists(filePath_vgcore))
                            {
                                return subdirectory + "\\" + programFolderName;
                            }

                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns a list that may be empty but is never null. All entries from the 64-bit root
        /// come before those from the x86 root, and each entry carries the interop version.
        /// </summary>
        public static List<CorelDrawInstallationInfo> GetAllValidCorelDRAWPath()
        {
            List<CorelDrawInstallationInfo> result = new List<CorelDrawInstallationInfo>();

            string ProgramFilesPath = "C:\\Program Files\\Corel";
            if (Directory.Exists(ProgramFilesPath))
            {
                string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath);
                foreach (string subdirectory in subdirectoryEntries)
                {
                    // A new info object is made for each subfolder. ValidateCorelDRAWPAth fills in
                    // its version only when the check passes.
                    CorelDrawInstallationInfo info = new CorelDrawInstallationInfo();
                    info.ProgramFolderPath = subdirectory + "\\Programs64";
                    if (ValidateCorelDRAWPAth(ref info))
                    {
                        result.Add(info);
                    }

                    // Look 2 folder deep
                    if (!Directory.Exists(info.ProgramFolderPath))
                    {
                        // There is no catch here, so an error listing a folder, such as access
                        // being denied, reaches the caller.
                        string[] subdirectoryEntries2 = Directory.GetDirectories(subdirectory);
                        foreach (string subsubdirectory in subdirectoryEntries2)
                        {
                            string PathBy64 = subsubdirectory + "\\Programs64";
                            // info is reassigned here, so the object for the parent subfolder has
                            // already been added or dropped.
                            info = new CorelDrawInstallationInfo { ProgramFolderPath = PathBy64 };
                            if (ValidateCorelDRAWPAth(ref info))
                            {
                                result.Add(info);
                            }
                        }
                    }
                }
            }

            string ProgramFilesPath_x86 = "C:\\Program Files (x86)\\Corel";
            if (Directory.Exists(ProgramFilesPath_x86))
            {
                string[] subdirectoryEntries = Directory.GetDirectories(ProgramFilesPath_x86);
                foreach (string subdirectory in subdirectoryEntries)
                {
                    CorelDrawInstallationInfo info = new CorelDrawInstallationInfo();
                    info.ProgramFolderPath = subdirectory + "\\Programs";
                    if (ValidateCorelDRAWPAth(ref info))
                    {
                        result.Add(info);
                    }

                    // Look 2 folder deep
                    if (!Directory.Exists(info.ProgramFolderPath))
                    {
                        string[] subdirectoryEntries2 = Directory.GetDirectories(subdirectory);
                        foreach (string subsubdirectory in subdirectoryEntries2)
                        {
                            string PathBy32 = subsubdirectory + "\\Programs";
                            info = new CorelDrawInstallationInfo { ProgramFolderPath = PathBy32 };
                            if (ValidateCorelDRAWPAth(ref info))
                            {
                                result.Add(info);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Throws FileNotFoundException for a null, blank or missing path. A folder path also
        /// throws, since File.Exists is false for directories.
        /// </summary>
        public static void OpenFileDirectory(string filePath)
        {

            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
            {
                throw new FileNotFoundException("The specified file path does not exist.", filePath);
            }

            // Open File Explorer and select the file


            Process.Start("explorer.exe", $"/select,\"" + filePath + "\"");
        }
        /// <summary>
        /// The checks are nested: the program folder, then its Assemblies subfolder, then both
        /// DLLs. Any missing step returns false and leaves CorelDRAWVersion untouched. A null
        /// ProgramFolderPath makes Directory.Exists return false.
        /// </summary>
        public static bool ValidateCorelDRAWPAth(ref CorelDrawInstallationInfo installation)
        {
            string assemblyFolderName = "Assemblies";
            string corelDraw = "Corel.Interop.CorelDRAW.dll";
            string corelDraw_vgCore = "Corel.Interop.VGCore.dll";


            if (Directory.Exists(installation.ProgramFolderPath))
            {
                string assembliesFolderPath = installation.ProgramFolderPath + "\\" + assemblyFolderName;
                if (Directory.Exists(assembliesFolderPath))
                {
                    string filePath = assembliesFolderPath + "\\" + corelDraw;
                    string filePath_vgcore = assembliesFolderPath + "\\" + corelDraw_vgCore;
                    if (File.Exists(filePath) && File.Exists(filePath_vgcore))
                    {
                        // The version is read from the CorelDRAW interop DLL. It is null if that
                        // file has no version resource.
                        FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
                        installation.CorelDRAWVersion = info.FileVersion;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
    }
}
