// Stand-in for the LicenseSpring SDK's licence: the members AlsaTec calls. Nothing here implements it.
using System;

namespace LicenseSpring
{
    /// <summary>
    /// A licence validated by the licence server.
    /// </summary>
    public interface ILicense
    {
        int DaysRemaining();
        LicenseStatus Status();
        int MaxActivations();
        DateTime? ValidityPeriod();
        Customer Owner();
        string Key();
        void Deactivate(bool removeLocalData);
        void GetDeviceVariables(bool fromServer);
    }
}
