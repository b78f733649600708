using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SocketServiceReplace that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SocketServiceReplace
    {
        public static object GetSysCustomerInfo(int v, GetWorkBenchBTypeColligateDataObject m)
        {
            throw NotInRepository.Rule("SocketServiceReplace.GetSysCustomerInfo");
        }
    }
}
