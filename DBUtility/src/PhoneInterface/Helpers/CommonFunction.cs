using System;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    internal static class CommonFunction
    {
        /// <summary>Writes a line to the order service's log.</summary>
        public static void 写入订单服务_ExecuteServiceLog(string message)
        {
            LogHelper.Error(message);
        }

        /// <summary>The parameter @<paramref name="name"/> with the value (null: DBNull).</summary>
        public static SqlParameter TransParameter(string name, object value)
        {
            return new SqlParameter("@" + name, value ?? DBNull.Value);
        }

        /// <summary>Fills the data groups the phone downloads, outside privacy mode (the steps are not in this repository).</summary>
        public static int FullDataGroup_NeedToDownLoad_NotReadXiwa_1(BasePhoneInterface owner, string dbName, string typeId, string xiwaMaxNumber)
        {
            throw NotInRepository.Rule("CommonFunction.FullDataGroup_NeedToDownLoad_NotReadXiwa_1");
        }
    }
}
