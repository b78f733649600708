/*
 * Holds one gathering submission: bill, car and login strings, a Carinfo list of per-car quantity
 * and time rows, a SaleList of DispatchData rows, and token and mode strings.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class SubmitSaleBillDispatchGatheringData
    {
        public string BillType { get; set; }
        public string BillID { get; set; }
        public string CarID { get; set; }
        public string AgainstMan { get; set; }
        public string AgainstLa { get; set; }
        public string AgainstLog { get; set; }
        public string AgainstRemark { get; set; }
        public string LoginID { get; set; }
        public List<CarinfoItem> Carinfo { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string Token { get; set; }
        public string UserAccount { get; set; }
        /// <summary>
        /// SaleBillNoIDArr is a single string, not a list, unlike SaleList.
        /// </summary>
        public string SaleBillNoIDArr { get; set; }
        public string DispatchNoKey { get; set; }
        public string ProID { get; set; }
        /// <summary>
        /// IsAppCal is text, not a bool, and its meaning is left to the reader.
        /// </summary>
        public string IsAppCal { get; set; }
        public List<DispatchData> SaleList { get; set; }
        public string SubmitType { get; set; }

        public class CarinfoItem
        {
            public string Carid { get; set; }
            /// <summary>
            /// Qty and Bltime are strings, and neither is parsed here.
            /// </summary>
            public string Qty { get; set; }
            public string Bltime { get; set; }
        }
    }
}
