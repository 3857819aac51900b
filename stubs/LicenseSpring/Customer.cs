// Stand-in for the LicenseSpring SDK's licence owner (ILicense.Owner()).
namespace LicenseSpring
{
    public class Customer
    {
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
