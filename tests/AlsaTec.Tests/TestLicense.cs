using LicenseSpring;
using System;

namespace AlsaTec.Tests
{
    /// <summary>
    /// The tests' own licence object, handed to the main window as a validated licence would be.
    /// </summary>
    public class TestLicense : ILicense
    {
        public bool Deactivated { get; private set; }
        public int DaysRemaining() => 42;
        public LicenseStatus Status() => LicenseStatus.Active;
        public int MaxActivations() => 3;
        public DateTime? ValidityPeriod() => new DateTime(2027, 6, 30);
        public Customer Owner() => new Customer { Email = "ann@example.com", FirstName = "Ann", LastName = "Lee" };
        public string Key() => "TEST-KEY-0001";
        public void Deactivate(bool removeLocalData) => Deactivated = true;
        public void GetDeviceVariables(bool fromServer) { }
    }
}
