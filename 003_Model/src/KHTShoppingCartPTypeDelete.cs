using System.Collections.Generic;

namespace Model
{
    public class KHTShoppingCartPTypeDelete: PubInterModel
    {
        public string KHTUserID { get; set; }
        /// <summary>
        /// Several cart lines can be removed in one request, one entry per ShoppingCartID.
        /// </summary>
        public List<DelDataList> DelDataList { get; set; }
    }
    public class DelDataList
    {
        public string ShoppingCartID { get; set; }
    }
}
