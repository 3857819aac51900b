// Stand-in for the LicenseSpring SDK's licence status.
namespace LicenseSpring
{
    public enum LicenseStatus
    {
        Active
    }
}
