namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetXNStockReport (虚拟库存状况报表).
    /// </summary>
    public class GetXNStockReportRootObject
    {
        public HeaderData Header { get; set; }
    }
}
