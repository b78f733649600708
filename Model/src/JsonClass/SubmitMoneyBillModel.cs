/*
 * Holds a money-bill submission: bill identity and status strings, a picture list, an audit user
 * list, two int type codes and a nested MoneyBillData.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitMoneyBill (提交费用申请单（7.2）).
    /// </summary>
    public class SubmitMoneyBillModel
    {
        public string DbName { get; set; }
        public string UserCode { get; set; }
        public string Auditer { get; set; }
        public string LoginUser { get; set; }
        public string SHTabDescribe { get; set; }
        public string SHTabName { get; set; }
        /// <summary>
        /// PictureList and AuditUserList have no initializer, so they are null unless set.
        /// </summary>
        public List<string> PictureList { get; set; }
        public string Status { get; set; }
        public string BillNumber { get; set; }
        public string BillID { get; set; }
        public string BillDate { get; set; }
        public string BillType { get; set; }
        public List<AuditUserList> AuditUserList { get; set; }
        /// <summary>
        /// iType and iVipType are ints and read 0 when absent; all the other scalars are strings.
        /// </summary>
        public int iType { get; set; }
        public int iVipType { get; set; }
        public MoneyBillData MoneyBillModel { get; set; }

        public class MoneyBillData
        {
            public string Member { get; set; }
            public string UserId { get; set; }
            public string DETAILSIN { get; set; }
        }
    }
}
