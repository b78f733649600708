/*
 * Carries one bill line as plain strings, including quantity, price and total, with no parsing,
 * checks or behavior.
 */
namespace Model.JsonClass
{
    public class BillGatherDataList
    {
        public string BillNumberID { get; set; }
        public string BarCode { get; set; }
        public string PtypeID { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string Total { get; set; }
        public string UserCode { get; set; }
        public string Comment { get; set; }
    }
}
