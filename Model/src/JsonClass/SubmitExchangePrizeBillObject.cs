/*
 * Holds one prize-exchange bill: a BillIndex header, a BillBody list of rows, and database, login
 * and edition strings.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitExchangePrizeBill (提交兑奖券单据接口).
    /// </summary>
    public class SubmitExchangePrizeBillObject
    {
        public string DbName { get; set; }
        /// <summary>
        /// cid is an int, so it reads 0 when not supplied, while the string fields read null.
        /// </summary>
        public int cid { get; set; }
        public string LoginID { get; set; }
        public System.Collections.Generic.List<ExchangePrizeBillBody> BillBody { get; set; }
        public string EditionName { get; set; }
        public ExchangePrizeBillIndex BillIndex { get; set; }
        public string ent { get; set; }
        public string EID { get; set; }
        public string Vch { get; set; }
        public string billdate { get; set; }
    }
}
