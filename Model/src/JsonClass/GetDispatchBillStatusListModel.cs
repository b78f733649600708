/*
 * Holds dispatch-progress query inputs as strings: a single DispatchBillId beside a plural
 * DispatchBillIds, search and ordering text, and flags such as IsOutStorehouse and IsFCStatus kept
 * as text rather than bool.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchBillStatusList (装车单：获取配送单据进度).
    /// </summary>
    public class GetDispatchBillStatusListModel
    {
        public string DbName { get; set; }
        public string Method { get; set; }
        public string OrderByStr { get; set; }
        public string IsOutStorehouse { get; set; }
        public string DispatchBillNo { get; set; }
        public string ExpressCode { get; set; }
        public string UserId { get; set; }
        public string IsSearch { get; set; }
        public string Action { get; set; }
        public string IsFCStatus { get; set; }
        public string SearchColumnStr { get; set; }
        /// <summary>
        /// DispatchBillId and DispatchBillIds are stored separately, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public string DispatchBillId { get; set; }
        public string DispatchBillIds { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EditionName { get; set; }
        public string Guid { get; set; }
    }
}
