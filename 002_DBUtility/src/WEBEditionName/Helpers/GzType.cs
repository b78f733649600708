using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Source flags of ERPA8Top_98_3's promotion procedures (the product's values are not in this repository: each holds its own name).</summary>
    internal static class GzType
    {
        public const string ERPA8 = "ERPA8";
    }
}
