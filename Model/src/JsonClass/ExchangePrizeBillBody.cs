/*
 * One prize exchange line holding item, quantity, price, total and remark as strings, with no
 * computed total.
 */
namespace Model.JsonClass
{
    public class ExchangePrizeBillBody
    {
        public string Remark { get; set; }
        public string Total { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string PTypeID { get; set; }
        public string PTypeName { get; set; }
    }
}
