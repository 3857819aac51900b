/*
 * Describes one found CorelDRAW install by its program folder and interop version. GetName labels
 * it 64 Bit when that folder path contains "Programs64", and 32 Bit otherwise.
 */
using System;
using System.Windows.Forms;
using AlsaTec.Classes.Settings;

namespace AlsaTec.Classes.CorelDraw
{
    public class CorelDrawInstallationInfo
    {
        public string ProgramFolderPath { get; set; }
        public string CorelDRAWVersion { get; set; }

        public string GetName()
        {
            string name = "CorelDRAW v.";
            name += this.CorelDRAWVersion;
            if (ProgramFolderPath.Contains("Programs64"))
            {
                name += " (64 Bit)";
            }
            else
            {
                name += " (32 Bit)";
            }
            return name;
        }


    }

    
}
