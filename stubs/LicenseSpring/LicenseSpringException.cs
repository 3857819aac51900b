// Stand-in for the LicenseSpring SDK's error: a refusal from the licence server, with its reason.
using System;

namespace LicenseSpring
{
    public class LicenseSpringException : Exception
    {
        public LicenseSpringException(string message) : base(message) { }
    }
}
