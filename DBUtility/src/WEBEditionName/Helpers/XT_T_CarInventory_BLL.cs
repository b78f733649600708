using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Carload conditions of ElvaRex_3; the rule is not in this repository.</summary>
    internal static class XT_T_CarInventory_BLL
    {
        public static void AddSqlParameter(params object[] args) { throw NotInRepository.Rule("XT_T_CarInventory_BLL.AddSqlParameter"); }

        /// <summary>The number of NuclearLoadBill car bills that the joins and conditions select; which database it counts in is not in this repository.</summary>
        public static object WebGetStringPagingSqlCount(string joinsAndWhere) { throw NotInRepository.Rule("XT_T_CarInventory_BLL.WebGetStringPagingSqlCount"); }
    }
}
