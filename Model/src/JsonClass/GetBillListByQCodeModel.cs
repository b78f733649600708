/*
 * Holds the parameters of the dispatch cancel request as flat nullable strings. DBName adds no
 * storage of its own and reads and writes DbName.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method DispatchBillCancel (未配送单据取消配送（删除，后台校验是否可删除）（7.6定制+）).
    /// </summary>
    public class GetBillListByQCodeModel
    {
        public string DbName { get; set; }
        public string DispatchID { get; set; }
        public string CompanyName { get; set; }
        public string StocksInstanceName { get; set; }
        public string QCode { get; set; }
        public string CusIDTextBox { get; set; }
        public string OrDeliveryCodeTextBox { get; set; }
        public string toPurchaseOrderID { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string XSS { get; set; }
        public string YWLX { get; set; }
        public string KPLX { get; set; }
        /// <summary>
        /// BillCode, QCode and toPurchaseOrderID are separate values, and nothing here requires any
        /// one of them to be set.
        /// </summary>
        public string BillCode { get; set; }
        public string Flag { get; set; }
        public string Guid { get; set; }
    }
}
