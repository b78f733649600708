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

        /// <summary>The bill type ids of the check-in and check-out documents (the product's values are not in this repository: reading one fails, naming it).</summary>
        public static string CheckinBillCode { get { return NotInRepository.Text("BillTypeClass.CheckinBillCode"); } }
        public static string CheckoutBillCode { get { return NotInRepository.Text("BillTypeClass.CheckoutBillCode"); } }
    }
}
