/*
 * Flat string record of one dispatch entry, grouping member, forwarder, bill, item, quantity and
 * return details. BillNO and BillNo share one value, so either name reads what the other last
 * wrote.
 */
namespace Model.JsonClass
{
    public class DispatchData
    {
        public string MemberID { get; set; }
        public string MemberName { get; set; }
        public string MemberCode { get; set; }
        public string MemberPhone { get; set; }
        public string DispatchiBllNo { get; set; }
        public string ForwarderID { get; set; }
        public string BillNo { get; set; }
        public string DocuNo { get; set; }
        public string MatrixID { get; set; }
        public string XMatrixID { get; set; }
        public string BillID { get; set; }
        public string BillNO { get { return BillNo; } set { BillNo = value; } } // same value as BillNo: JSON names match case-insensitively
        public string EntryID { get; set; }
        public string ItemID { get; set; }
        /// <summary>
        /// Qty and DispatchQTY are separate properties; setting one leaves the other unchanged.
        /// </summary>
        public string Qty { get; set; }
        public string SaleBillNoID { get; set; }
        public string Remark { get; set; }
        public string BarCode { get; set; }
        public string WL_Code { get; set; }
        public string WL_Name { get; set; }
        public string DispatchLot { get; set; }
        public string DispatchQTY { get; set; }
        public string DispatchUnit { get; set; }
        public string DispatchValidDate { get; set; }
        public string DispatchGoodDesc { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// ReturnBillcode and ReturnCarid stay null unless set, since no property has an
        /// initializer.
        /// </summary>
        public string ReturnBillcode { get; set; }
        public string ReturnCarid { get; set; }
        public string UserAccount { get; set; }
    }
}
