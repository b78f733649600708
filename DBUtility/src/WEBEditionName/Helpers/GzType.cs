using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Source flags of ERPA8Top_98_3's promotion procedures (the product's values are not in this repository: each holds its own name).</summary>
    internal static class GzType
    {
        public const string ERPA8 = "ERPA8";
        public const string ERPA8Name = "ERPA8Name";
        public const string 查询 = "查询";
        /// <summary>@ApprovalState: 0 not audited, 1 audited (the caller's note).</summary>
        public const int 审核 = 1;
    }
}
