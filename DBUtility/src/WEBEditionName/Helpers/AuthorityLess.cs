using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Location conditions; the rule is not in this repository.</summary>
    internal static class AuthorityLess
    {
        public static string GetLocationCodeSQLWhereByCarInfo(object clbs) { throw NotInRepository.Rule("AuthorityLess.GetLocationCodeSQLWhereByCarInfo"); }
    }
}
