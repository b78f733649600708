/*
 * Header of a prize exchange bill; its Qty and Total are separate strings, and nothing sums them
 * from any lines.
 */
namespace Model.JsonClass
{
    public class ExchangePrizeBillIndex
    {
        public string BTypeID { get; set; }
        public string ETypeID { get; set; }
        public string Comment { get; set; }
        public string VchType { get; set; }
        public string KTypeID { get; set; }
        public string Summary { get; set; }
        public string BillDate { get; set; }
        public string BillNumber { get; set; }
        public string Remark { get; set; }
        public string Qty { get; set; }
        public string Total { get; set; }
    }
}
