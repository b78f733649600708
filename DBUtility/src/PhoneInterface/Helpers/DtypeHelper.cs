using Model.UserMgtClassModel;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DtypeHelper that the phone classes call.</summary>
    internal static class DtypeHelper
    {
        public static string IsToString(string bLicence)
        {
            return bLicence.ToNonNullString();
        }

        public static string IsToString(KHTLoginGetInfoReqData bLicence)
        {
            return bLicence.ToNonNullString();
        }
    }
}
