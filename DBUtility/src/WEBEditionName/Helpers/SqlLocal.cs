using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Paged SQL of ElvaRex_3's lists; the rule is not in this repository.</summary>
    internal static class SqlLocal
    {
        public static string getPageStr(params object[] args) { throw NotInRepository.Rule("SqlLocal.getPageStr"); }
    }
}
