/*
 * Carries a request to change one shopping-cart line for a user, covering goods, unit, quantity,
 * price and print details. All values are strings with no validation, so the consumer has to parse
 * and check quantities and prices.
 */
using System;
using Model.JsonClass;

namespace Model
{
    public class KHTShoppingCartPTypeEdit : PubInterModel
    {
        public string KHTUserID { get; set; }
        /// <summary>
        /// ShoppingCartID picks the cart line to change; the other fields are its new values.
        /// </summary>
        public string ShoppingCartID { get; set; }
        public string PTypeID { get; set; }
        public string UnitID { get; set; }
        public string UnitNum { get; set; }
        public string UnitName { get; set; }
        public string UnitRate { get; set; }
        public string UnitQty { get; set; }
        public string JoinPrice { get; set; }
        public string Comment { get; set; }
        public string EditionName { get; set; }
        public string CurrBillNumber { get; set; }
        public string PTypeName { get; set; }
        public string PackCardCode { get; set; }
        public string UnitPrice { get; set; }
        public string StatementNo { get; set; }
        public string OrderPrintContent { get; set; }
        public string OldShippingNo { get; set; }
        /// <summary>
        /// Qty and Price sit beside UnitQty, UnitPrice and JoinPrice with nothing here relating
        /// them, so a sender can fill them inconsistently.
        /// </summary>
        public string Qty { get; set; }
        public string Price { get; set; }
    }
}
