// Stand-in for the LicenseSpring SDK's manager and its licence server. There is no server here, so
// every activation and every check is refused; no key, setting or date passes it.
namespace LicenseSpring
{
    public static class LicenseManager
    {
        /// <summary>
        /// Activates the key on the licence server. Always refused.
        /// </summary>
        public static ILicense ActivateLicense(string key)
        {
            throw new LicenseSpringException("The licence server refused the key: no licence server can validate it.");
        }

        /// <summary>
        /// Asks the licence server for a newer version for this key. Always refused.
        /// </summary>
        public static void CheckForUpdates(string key)
        {
            throw new LicenseSpringException("The licence server refused the update check: no licence server can answer it.");
        }
    }
}
