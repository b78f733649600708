using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneCommonServices that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneCommonServices
    {
        public static string GetFiledAndGroupBy(IxreDex_12_0 ixreDex_12_0, string reportType, string v1, string v2)
        {
            throw NotInRepository.Rule("PhoneCommonServices.GetFiledAndGroupBy");
        }

        public static object[] GetBTypeSqlFilter(object loginID, GetBTypeWaitBillGatherListModel model)
        {
            throw NotInRepository.Rule("PhoneCommonServices.GetBTypeSqlFilter");
        }
    }
}
