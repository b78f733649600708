using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result codes of IxreDex_12_0's result settings (the product's numbers are not in this repository: the plainest numbers).</summary>
    internal static class DBTag
    {
        public const int DBTag_Update_OK = 1;
        public const int Dbtag_Have_Not_changed = 0;
    }
}
