using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill kinds of ElvaRex_3's sales reports (used by name).</summary>
    internal static class SQLdate
    {
        public enum DJLB { 当期销售流水帐 }
    }
}
