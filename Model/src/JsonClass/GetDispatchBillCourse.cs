/*
 * Holds a dispatch bill-body request that pairs bill keys (BillID, BillType, Guid) with
 * TransactionStamp, PublicKey, Context and AccessToken strings. The class stores them as given and
 * neither computes nor checks any of them.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchBillBodyDetail (配送：获取配送单，表身商品明细接口（物联通表）（7.8+）).
    /// </summary>
    public class GetDispatchBillCourse
    {
        public string TransactionStamp { get; set; }
        public string ReceiptsType { get; set; }
        public string EditionName { get; set; }
        public string PublicKey { get; set; }
        public string Context { get; set; }
        public string AccessToken { get; set; }
        public string BillID { get; set; }
        public string BillType { get; set; }
        public string AccountSetNumber { get; set; }
        public string Guid { get; set; }
    }
}
