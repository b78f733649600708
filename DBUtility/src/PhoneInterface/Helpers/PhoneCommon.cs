using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneCommon that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneCommon
    {
        public static object AppendWhere(string v, GetDispatchBillListModel model)
        {
            throw NotInRepository.Rule("PhoneCommon.AppendWhere");
        }

        public static object AppendWhere(object v, string model)
        {
            throw NotInRepository.Rule("PhoneCommon.AppendWhere");
        }

        public static object GetSystemData()
        {
            throw NotInRepository.Rule("PhoneCommon.GetSystemData");
        }
    }
}
