using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill types of WebEditionQueryProvider's carload bills.</summary>
    internal static class BillTypeClass
    {
        public enum BillType { CheckinBillType }
        public const BillType CheckinBillType = BillType.CheckinBillType;
    }
}
