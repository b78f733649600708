using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill kinds of ERPA8Top_98_3 (the names are used as text).</summary>
    internal static class BillResultMessageInfo
    {
        public enum Kind { 促销单 }
        public const Kind 促销单 = Kind.促销单;
    }
}
