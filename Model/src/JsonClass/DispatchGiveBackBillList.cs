/*
 * Holds a bill number, an item id and a quantity, all as strings.
 */
namespace Model.JsonClass
{
    public class DispatchGiveBackBillList
    {
        public string BillNumberID { get; set; }
        public string PtypeID { get; set; }
        public string Qty { get; set; }
    }
}
