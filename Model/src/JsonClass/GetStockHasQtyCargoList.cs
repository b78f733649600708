/*
 * Holds six string values; Qty is text, so a reader must parse any number from it.
 */
namespace Model.JsonClass
{
    public class GetStockHasQtyCargoList
    {
        public string DbName { get; set; }
        public string Qty { get; set; }
        public string SCStockID { get; set; }
        public string WareHouseId { get; set; }
        public string BarcodeId { get; set; }
        public string ServerIP { get; set; }
    }
}
