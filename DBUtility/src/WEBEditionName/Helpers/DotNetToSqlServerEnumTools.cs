using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Customer conditions as SQL; the rule is not in this repository.</summary>
    internal static class DotNetToSqlServerEnumTools
    {
        public static string CustomerWhereStrToSqlStr(string where) { throw NotInRepository.Rule("DotNetToSqlServerEnumTools.CustomerWhereStrToSqlStr"); }
    }
}
