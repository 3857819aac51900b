/*
 * Tests clsNestingProfile's static add, update, remove and load. These keep the profiles as
 * strings in SettingsManager.Current.NestingProfilesData. The class also tests the manage-profiles
 * dialog's refusal of empty fields. Every test starts from an emptied list that has been saved.
 */
using AlsaTec.Classes.Nesting;
using AlsaTec.Classes.Settings;
using System;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class NestingProfileTests
    {
        public NestingProfileTests()
        {
            // xUnit builds a new instance for each test, so this clear-and-save runs before every
            // test.
            SettingsManager.Current.NestingProfilesData.Clear();
            SettingsManager.Save();
        }

        [Fact]
        public void AddUpdateRemoveAreSavedAndLoadedBack()
        {
            clsNestingProfile.AddProfile(new clsNestingProfile("Roll 64", 64, 120, 0.25, true));
            clsNestingProfile.AddProfile(new clsNestingProfile("Sheet", 30, 40, 0.5, false));
            // Update finds the profile by name and reports true when it replaced it.
            Assert.True(clsNestingProfile.UpdateProfile(new clsNestingProfile("Sheet", 32, 44, 0.5, true)));
            Assert.True(clsNestingProfile.RemoveProfile("Roll 64"));

            // Reloading from disk checks the stored strings rather than the in-memory list.
            SettingsManager.Load();
            // The shown default is stored with the first added profile.
            var profiles = clsNestingProfile.LoadProfiles();
            Assert.Equal(new[] { "Default", "Sheet" }, profiles.ConvertAll(p => p.ProfileName).ToArray());
            // Index 0 is the default, so the updated "Sheet" profile is at index 1.
            var only = profiles[1];
            Assert.Equal(32, only.SheetWidth);
            Assert.Equal(44, only.SheetHeight);
            Assert.True(only.ShowSheetBorders);
        }

        [Fact]
        public void UnknownNameIsNeitherUpdatedNorRemoved()
        {
            clsNestingProfile.AddProfile(new clsNestingProfile("Sheet", 30, 40, 0.5, false));
            // For an unknown name, both update and remove report false and change nothing.
            Assert.False(clsNestingProfile.UpdateProfile(new clsNestingProfile("Other", 1, 1, 0, false)));
            Assert.False(clsNestingProfile.RemoveProfile("Other"));
            // "Sheet" keeps its width of 30 at index 1, after the default.
            Assert.Equal(30, clsNestingProfile.LoadProfiles()[1].SheetWidth);
        }

        [Fact]
        public void AddOrUpdateWithEmptyFieldsIsRefusedWithAMessage()
        {
            // The dialog opens with its fields empty.
            Action<Form> addAndUpdate = f =>
            {
                // Add and Update are pressed with empty fields, and each is expected to raise one
                // "Invalid Profile" message before Close.
                foreach (var name in new[] { "btnAdd", "btnUpdate", "btnClose" })
                    ((Button)f.Controls.Find(name, true)[0]).PerformClick();
            };
            using (var dialogs = new Dialogs(addAndUpdate))
            using (var w = new MainWindow())
            {
                w.Click("main_btnSelectMediaNesting");
                w.Click("nesting_btnManageProfiles");
                Assert.Equal(2, dialogs.Shown.FindAll(s => s.StartsWith("Invalid Profile:")).Count);
                // Nothing was stored, so loading gives back the default profile alone.
                Assert.Equal("Default", Assert.Single(clsNestingProfile.LoadProfiles()).ProfileName);
            }
        }

        [Fact]
        public void EmptyOrBrokenListGivesTheDefaultProfile()
        {
            // An entry with too few fields is not read as a profile, and loading falls back to the
            // default alone.
            SettingsManager.Current.NestingProfilesData.Add("broken|entry");
            var profile = Assert.Single(clsNestingProfile.LoadProfiles());
            Assert.Equal("Default", profile.ProfileName);
        }
    }
}
