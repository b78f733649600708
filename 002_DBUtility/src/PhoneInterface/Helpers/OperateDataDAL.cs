using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of OperateDataDAL that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class OperateDataDAL
    {
        public static object QueryBack(object value, string sql)
        {
            throw NotInRepository.Rule("OperateDataDAL.QueryBack");
        }
    }
}
