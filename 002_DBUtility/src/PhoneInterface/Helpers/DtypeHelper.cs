using Model.UserMgtClassModel;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DtypeHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DtypeHelper
    {
        public static object IsToString(string bLicence)
        {
            throw NotInRepository.Rule("DtypeHelper.IsToString");
        }

        public static object IsToString(KHTLoginGetInfoReqData bLicence)
        {
            throw NotInRepository.Rule("DtypeHelper.IsToString");
        }
    }
}
