/*
 * Checks that a CorelDRAW program folder passes validation only while both interop libraries are
 * present. The folder comes from MainWindow.UseStandInInstall, and the test deletes
 * Corel.Interop.CorelDRAW.dll from its Assemblies folder partway through.
 */
using AlsaTec.Classes.CorelDraw;
using System.IO;
using Xunit;

namespace AlsaTec.Tests
{
    public class CorelInstallTests
    {
        [Fact]
        public void InstallNeedsBothInteropLibraries()
        {
            string folder = MainWindow.UseStandInInstall();
            var info = new CorelDrawInstallationInfo { ProgramFolderPath = folder };
            Assert.True(CorelDrawPathFinder.ValidateCorelDRAWPAth(ref info));
            Assert.Equal("24.0.0.0", info.CorelDRAWVersion);

            // With this one library gone, ValidateCorelDRAWPAth returns false and leaves
            // CorelDRAWVersion null instead of reporting 24.0.0.0.
            File.Delete(Path.Combine(folder, "Assemblies", "Corel.Interop.CorelDRAW.dll"));
            info = new CorelDrawInstallationInfo { ProgramFolderPath = folder };
            Assert.False(CorelDrawPathFinder.ValidateCorelDRAWPAth(ref info));
            Assert.Null(info.CorelDRAWVersion);
            MainWindow.UseStandInInstall();
        }
    }
}
