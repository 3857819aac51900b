using AlsaTec.Classes.Settings;
using System.Windows.Forms;
using Xunit;

namespace AlsaTec.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ShowsVersionLicenceDaysCorelAndHardwareId()
        {
            using (var dialogs = new Dialogs())
            using (var main = new MainWindow())
            {
                Assert.Contains("42 Days remaining", main.Get<Button>("main_lblVersion").Text);
                Assert.Equal("CorelDRAW " + SettingsManager.Current.CorelDrawVersion + " Connected", main.Get<Button>("main_btnCorelInfo").Text);
                Assert.Matches("^HW ID# [0-9A-F]{16}$", main.Get<Button>("main_lblHID").Text);
                Assert.Empty(dialogs.Shown);
            }
        }
    }
}
