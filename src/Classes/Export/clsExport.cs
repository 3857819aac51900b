using System;

namespace AlsaTec.Classes.Export
{
    /// <summary>
    /// One export session.
    /// </summary>
    public class clsExport
    {
        public bool IsDirectExport { get; set; }
        public CurrentExportingStep CurrentStep { get; set; }
        public bool UnderDPILimit { get; }
        public void SaveOutputAsJPG() { throw new NotImplementedException(); }
    }
}
