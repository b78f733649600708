/*
 * Holds a stop-dispatch request: site, remark, stamp, user and token strings, a nested
 * SaveStopDispatchModel and two string lists.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitDispatchStop (提交操作下次配送).
    /// </summary>
    public class SubmitDispatchStop
    {
        public string BackCarSite { get; set; }
        public string Remark { get; set; }
        public string TransactionStamp { get; set; }
        public string Cust_PurchaseBillDetilStamp { get; set; }
        public string UserCode { get; set; }
        public string AccountSetNumber { get; set; }
        public string LoginUid { get; set; }
        public string OperUid { get; set; }
        public Web_Query.SaveStopDispatchModel JsonComm { get; set; }
        public string UserType { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Both lists start empty, so they are not null unless something assigns null, and an
        /// absent list reads as zero items.
        /// </summary>
        public List<string> BatchIds { get; set; } = new List<string>();
        public List<string> Vris { get; set; } = new List<string>();
    }
}
