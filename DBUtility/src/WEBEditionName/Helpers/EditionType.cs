using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Layout kinds of ERPA8Top_98_3's report titles (values not in this repository: each holds its own name).</summary>
    internal static class EditionType
    {
        public const string FRAMEWORK_FORMATTYPE_HIGH_BI = "FRAMEWORK_FORMATTYPE_HIGH_BI";
    }
}
