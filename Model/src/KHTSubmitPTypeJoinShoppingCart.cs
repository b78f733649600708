/*
 * Describes one goods line a user adds to a cart: the goods id, the chosen unit and its rate, the
 * quantity, the joining price, and print or contract details. It is a flat set of string
 * auto-properties on top of PubInterModel, with no logic.
 */
using System;
using Model.JsonClass;

namespace Model
{
    public class KHTSubmitPTypeJoinShoppingCart : PubInterModel
    {
        public string KHTUserID { get; set; }
        public string CartType { get; set; }
        public string PTypeID { get; set; }
        /// <summary>
        /// Quantities, unit rates and price all arrive as strings and are not checked to be numeric
        /// here.
        /// </summary>
        public string PRec { get; set; }
        public string UnitID { get; set; }
        public string UnitNum { get; set; }
        public string UnitName { get; set; }
        public string UnitRate { get; set; }
        public string UnitQty { get; set; }
        public string JoinPrice { get; set; }
        public string Comment { get; set; }
        public string StatementNo { get; set; }
        public string EditionName { get; set; }
        public string NTable { get; set; }
        public string NFixed { get; set; }
        public string SFixed { get; set; }
        public string ContractType { get; set; }
        public string PackCardCode { get; set; }
        public string OrderPrintContent { get; set; }
        /// <summary>
        /// Qty and Price exist beside UnitQty and JoinPrice, and this class does not derive one
        /// pair from the other, so both may be sent and may differ.
        /// </summary>
        public string Qty { get; set; }
        public string Price { get; set; }
    }
}
