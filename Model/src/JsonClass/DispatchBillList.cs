/*
 * One dispatch bill line: item, warehouse, quantity, price, discount, tax, unit, batch and date
 * fields, all as strings. Nothing is computed from quantity and price. Total, DiscountTotal,
 * TaxTotal and CostTotal therefore hold only what was set, even when they disagree with Qty times
 * Price.
 */
namespace Model.JsonClass
{
    public class DispatchBillList
    {
        public string PtypeID { get; set; }
        public string KtypeID { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string Total { get; set; }
        public string Discount { get; set; }
        public string DiscountPrice { get; set; }
        public string DiscountTotal { get; set; }
        public string TaxRate { get; set; }
        public string TaxPrice { get; set; }
        public string TaxTotal { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// UnitRate is text, and no conversion between Unit and any other unit happens here.
        /// </summary>
        public string UnitRate { get; set; }
        public string BlockNo { get; set; }
        public string ProDate { get; set; }
        public string ValidDate { get; set; }
        public string Comment { get; set; }
        public string BtypeID { get; set; }
        public string EtypeID { get; set; }
        public string StypeID { get; set; }
        public string CostPrice { get; set; }
        public string CostTotal { get; set; }
        public string AssQty { get; set; }
        public string AssPrice { get; set; }
        public string AssTotal { get; set; }
        public string RetailPrice { get; set; }
        public string BarCode { get; set; }
        public string ColorID { get; set; }
        public string SizeID { get; set; }
        public string Memo { get; set; }
    }
}
