using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result keys of ElvaRex_3's report dictionaries.</summary>
    internal static class ConstValue
    {
        public const string returnData = "returnData";
    }
}
