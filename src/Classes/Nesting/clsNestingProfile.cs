/*
 * Stores nesting sheet profiles as pipe-delimited strings in the settings' NestingProfilesData
 * list and turns them back into objects. Every management call reloads the full list with
 * LoadProfiles, changes it in memory, and writes it all back through SaveProfiles, which replaces
 * the stored strings and calls SettingsManager.Save. Profiles are matched by exact, case-sensitive
 * ProfileName, so when names repeat the first match wins.
 */
using System;
using System.Collections.Generic;
using AlsaTec.Classes.Settings;

namespace AlsaTec.Classes.Nesting
{
    public class clsNestingProfile
    {
        public string ProfileName { get; set; }
        public double SheetWidth { get; set; }
        public double SheetHeight { get; set; }
        public double ObjectMargin { get; set; }
        public bool ShowSheetBorders { get; set; }

        public clsNestingProfile() { }

        public clsNestingProfile(string profileName, double sheetWidth, double sheetHeight, double objectMargin, bool showBorders)
        {
            ProfileName = profileName;
            SheetWidth = sheetWidth;
            SheetHeight = sheetHeight;
            ObjectMargin = objectMargin;
            ShowSheetBorders = showBorders;
        }

        /// <summary>
        /// Field order here must match the indexes Parse reads; the doubles are formatted with the
        /// current culture, which double.Parse also uses when reading them back.
        /// </summary>
        public override string ToString() => $"{ProfileName}|{SheetWidth}|{SheetHeight}|{ObjectMargin}|{ShowSheetBorders}";

        public static clsNestingProfile Parse(string data)
        {
            var parts = data.Split('|');
            // A ProfileName containing '|' splits into more than five parts, so such a profile is
            // rejected here.
            if (parts.Length != 5) throw new FormatException("Invalid nesting profile format.");

            return new clsNestingProfile(
                parts[0],
                double.Parse(parts[1]),
                double.Parse(parts[2]),
                double.Parse(parts[3]),
                bool.Parse(parts[4])
            );
        }

        // --- Management Methods ---

        public static List<clsNestingProfile> LoadProfiles()
        {
            var profiles = new List<clsNestingProfile>();
            if (SettingsManager.Current.NestingProfilesData != null)
            {
                foreach (var item in SettingsManager.Current.NestingProfilesData)
                {
                    // Entries that fail to parse are skipped silently and are dropped on the next
                    // save.
                    try { profiles.Add(Parse(item)); } catch { }
                }
            }
            
            // Default profile if empty
            if (profiles.Count == 0)
            {
                // This default is only returned, not saved, so AddProfile on empty storage
                // persists it alongside the new profile.
                profiles.Add(new clsNestingProfile { ProfileName = "Default", SheetWidth = 62, SheetHeight = 100, ObjectMargin = 0.1, ShowSheetBorders = true });
            }
            return profiles;
        }

        public static void SaveProfiles(List<clsNestingProfile> profiles)
        {
            var data = SettingsManager.Current.NestingProfilesData;
            // Clears and refills the settings list in place rather than assigning a new one, so it
            // must not be null here.
            data.Clear();
            foreach (var p in profiles)
            {
                data.Add(p.ToString());
            }
            SettingsManager.Save();
        }

        public static void AddProfile(clsNestingProfile p)
        {
            var profiles = LoadProfiles();
            // There is no duplicate-name check, so a repeated name is saved, but UpdateProfile and
            // RemoveProfile only reach the first one.
            profiles.Add(p);
            SaveProfiles(profiles);
        }

        public static bool UpdateProfile(clsNestingProfile updated)
        {
            var profiles = LoadProfiles();
            int index = profiles.FindIndex(x => x.ProfileName == updated.ProfileName);
            if (index >= 0)
            {
                profiles[index] = updated;
                SaveProfiles(profiles);
                return true;
            }
            return false;
        }

        public static bool RemoveProfile(string name)
        {
            var profiles = LoadProfiles();
            int index = profiles.FindIndex(x => x.ProfileName == name);
            if (index >= 0)
            {
                profiles.RemoveAt(index);
                SaveProfiles(profiles);
                return true;
            }
            return false;
        }
    }
}
