using LicenseSpring;

namespace AlsaTec.Classes.License
{
    /// <summary>
    /// Update checks against the licence server. IsUpdating is true while one runs, so the hourly
    /// timer does not start a second.
    /// </summary>
    public static class clsLicense
    {
        public static bool IsUpdating { get; private set; }

        public static void CheckForUpdateManually(string licenseKey)
        {
            IsUpdating = true;
            try
            {
                LicenseManager.CheckForUpdates(licenseKey);
            }
            catch (LicenseSpringException)
            {
                // Refused by the server: nothing is updated.
            }
            finally
            {
                IsUpdating = false;
            }
        }
    }
}
