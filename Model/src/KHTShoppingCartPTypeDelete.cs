/*
 * Describes a shopping-cart deletion request: the user and context fields, plus a list of entries
 * that each pair a ShoppingCartID with a BillDetailId.
 */
using System.Collections.Generic;
using Model.JsonClass;

namespace Model
{
    public class KHTShoppingCartPTypeDelete: PubInterModel
    {
        public string KHTUserID { get; set; }
        /// <summary>
        /// Null until assigned, since the property has no initializer.
        /// </summary>
        public List<DelDataList> DelDataList { get; set; }
        public string PGalleryId { get; set; }
        public string CsUserId { get; set; }
        public string CurrBillNumber { get; set; }
    }
    public class DelDataList
    {
        public string ShoppingCartID { get; set; }
        public string BillDetailId { get; set; }
    }
}
