using System;

namespace EVTAVIA.Controllers
{
    /// <summary>The installation's licence file, which the registration server checks.</summary>
    public class LicenseBLL
    {
        /// <summary>The licence file's text: where the installation keeps it is not in this repository.</summary>
        public string GetLicenseFile()
        {
            throw new NotSupportedException("LicenseBLL.GetLicenseFile: the licence file's location is not in this repository");
        }
    }
}
