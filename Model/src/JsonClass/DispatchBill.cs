/*
 * Flat header of string fields, two int flags, twenty-one numbered Bill slots and a List of
 * DispatchBillList lines. Two pairs of properties share storage: usercode with userCode, and
 * remark with Remark. Setting either name of a pair changes the value both names return. Values
 * are kept exactly as given; no field is parsed, checked or derived, and List stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitDispatchBill (提交单据配送数据).
    /// </summary>
    public class DispatchBill
    {
        public string BillNumberID { get; set; }
        public string BillDate { get; set; }
        public string BillCode { get; set; }
        public string BtypeID { get; set; }
        public string EtypeID { get; set; }
        public string Comment { get; set; }
        public string Token { get; set; }
        public string DbName { get; set; }
        public string DispatchNoKey { get; set; }
        public string BSBillBackNo { get; set; }
        public string BSBillBackNoID { get; set; }
        /// <summary>
        /// DispatchCancel and AssociateType are int, so they read 0 when never set, and the class
        /// gives no meaning to any value.
        /// </summary>
        public int DispatchCancel { get; set; }
        public string DispatchFlag { get; set; }
        public int AssociateType { get; set; }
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
        public string DispatchDiffDesc { get; set; }
        public string CheckState { get; set; }
        public string UserAccount { get; set; }
        public string Field1 { get; set; }
        public string Field20 { get; set; }
        public string ServerRemark { get; set; }
        public string appid { get; set; }
        public string userCode { get; set; }
        /// <summary>
        /// lng and lat are strings, so coordinates keep the sender's formatting and are never
        /// range-checked.
        /// </summary>
        public string lng { get; set; }
        public string lat { get; set; }
        public string precode { get; set; }
        public string type { get; set; }
        public string usercode { get { return userCode; } set { userCode = value; } } // same value as userCode: JSON names match case-insensitively
        public string code { get; set; }
        public string orderno { get; set; }
        public string authcode { get; set; }
        public string signer { get; set; }
        public string mysn { get; set; }
        public string nextrg { get; set; }
        public string subacces { get; set; }
        public string lntcode { get; set; }
        public string time { get; set; }
        public string result { get; set; }
        /// <summary>
        /// Reads and writes Remark, so the last write wins for both names; for example, setting
        /// Remark to "a" and then remark to "b" leaves both returning "b".
        /// </summary>
        public string remark { get { return Remark; } set { Remark = value; } }
        public string photo { get; set; }
        public string uuid { get; set; }
        public string backKey { get; set; }
        /// <summary>
        /// Bill01 to Bill21 are independent strings with no shared storage and no ordering rule.
        /// </summary>
        public string Bill01 { get; set; }
        public string Bill02 { get; set; }
        public string Bill03 { get; set; }
        public string Bill04 { get; set; }
        public string Bill05 { get; set; }
        public string Bill06 { get; set; }
        public string Bill07 { get; set; }
        public string Bill08 { get; set; }
        public string Bill09 { get; set; }
        public string Bill10 { get; set; }
        public string Bill11 { get; set; }
        public string Bill12 { get; set; }
        public string Bill13 { get; set; }
        public string Bill14 { get; set; }
        public string Bill15 { get; set; }
        public string Bill16 { get; set; }
        public string Bill17 { get; set; }
        public string Bill18 { get; set; }
        public string Bill19 { get; set; }
        public string Bill20 { get; set; }
        public string Bill21 { get; set; }
        /// <summary>
        /// Each entry is one DispatchBillList line; the list may be null or empty, and this class
        /// does not tell the two apart.
        /// </summary>
        public List<DispatchBillList> List { get; set; }
        public string CheckCode { get; set; }
    }
}
