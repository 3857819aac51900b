using LicenseSpring;
using System;

namespace AlsaTec.Classes.License
{
    /// <summary>
    /// The licence that frmLicenseKey validated, handed to the main window.
    /// </summary>
    public class CompleteValidationArgs : EventArgs
    {
        public ILicense License { get; set; }
    }
}
