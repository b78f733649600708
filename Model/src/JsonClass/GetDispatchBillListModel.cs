/*
 * Gathers the dispatch bill list filters, identifiers and paging in one flat class of string
 * auto-properties; any member a payload omits stays null.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchBillList (配送单据列表接口第一部分(订单，草稿，历程)).
    /// </summary>
    public class GetDispatchBillListModel
    {
        public string DbName { get; set; }
        public string mdm_code { get; set; }
        public string ods_comid { get; set; }
        public string mdm_corpid { get; set; }
        public string ods_billid { get; set; }
        public string DownBillState { get; set; }
        public string DJID { get; set; }
        public string TableName { get; set; }
        public string DJLX { get; set; }
        public string TableCode { get; set; }
        public string SalesMan { get; set; }
        public string Uid { get; set; }
        public string MID { get; set; }
        public string BID { get; set; }
        public string UserCode { get; set; }
        public string FactoryID { get; set; }
        public string ValidatorID { get; set; }
        public string BillTypeID { get; set; }
        /// <summary>
        /// No rule here ties IsAllBillType to BillTypeID, so both can be set at once.
        /// </summary>
        public string IsAllBillType { get; set; }
        public string DispatchBillId { get; set; }
        /// <summary>
        /// GirdList and CarList each hold list data as a single string, and this class does no
        /// splitting into items.
        /// </summary>
        public string GirdList { get; set; }
        public string CarList { get; set; }
        public string DispatchBillType { get; set; }
        public string Guid { get; set; }
        public string State { get; set; }
        /// <summary>
        /// UserID, Uid and UserCode are three separately stored fields, and none is filled from
        /// another.
        /// </summary>
        public string UserID { get; set; }
        public string Company { get; set; }
        public string UserName { get; set; }
        public string DispatchAutoCompanys { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
        /// <summary>
        /// The page number is text, so a missing value stays null rather than defaulting to a first
        /// page.
        /// </summary>
        public string IntPageIndex { get; set; }
    }
}
