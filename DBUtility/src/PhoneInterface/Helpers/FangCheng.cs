using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of FangCheng that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class FangCheng
    {
        public static DataTable GetERP_Table()
        {
            throw NotInRepository.Rule("FangCheng.GetERP_Table");
        }
    }
}
