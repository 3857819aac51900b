/*
 * Keeps one shared AppSettings instance in memory and mirrors it to settings.json in an
 * "AI-Sublimation" folder under the user's roaming application-data directory. The static
 * constructor calls Load on first use, so Current is filled before any caller reads it. Load and
 * Save share one lock, and Save writes whatever Current holds at that moment, ignoring any write
 * error.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace AlsaTec.Classes.Settings
{
    public static class SettingsManager
    {
        private static readonly object _lock = new object();
        private static readonly string FolderPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AI-Sublimation");
        private static readonly string FilePath = Path.Combine(FolderPath, "settings.json");
        public static AppSettings Current { get; private set; }

        static SettingsManager()
        {
            Load();
        }

        public static void Load()
        {
            lock (_lock)
            {
                try
                {
                    if (!Directory.Exists(FolderPath))
                        Directory.CreateDirectory(FolderPath);

                    if (!File.Exists(FilePath))
                    {
                        // With no file yet, the defaults are written at once; Save takes the same
                        // lock again, which Monitor allows on the thread that already holds it.
                        Current = new AppSettings();
                        Save();
                        return;
                    }

                    var json = File.ReadAllText(FilePath);
                    // A file holding only the JSON literal null deserializes to null, so fresh
                    // defaults are used instead.
                    Current = JsonConvert.DeserializeObject<AppSettings>(json) ?? new AppSettings();

                    // Callers always get a non-null list, even when the JSON sets this property to
                    // null.
                    if (Current.NestingProfilesData == null)
                    {
                        Current.NestingProfilesData = new System.Collections.Generic.List<string>();
                    }
                }
                catch
                {
                    Current = new AppSettings();
                    // A file that can't be read or parsed is kept beside the defaults written
                    // below, so the user's settings are not lost.
                    try { if (File.Exists(FilePath)) File.Copy(FilePath, FilePath + ".bak", true); } catch { }
                    Save();
                }
            }
        }

        public static void Save()
        {
            lock (_lock)
            {
                try
                {
                    if (!Directory.Exists(FolderPath))
                        Directory.CreateDirectory(FolderPath);

                    var json = JsonConvert.SerializeObject(Current, Formatting.Indented);
                    File.WriteAllText(FilePath, json);
                }
                catch
                {
                }
            }
        }

        public static void SaveAsync()
        {
            // Returns at once. The pool thread serializes Current when it runs, not at call time,
            // and the lock orders it against other saves.
            System.Threading.ThreadPool.QueueUserWorkItem(_ => Save());
        }
    }
}
