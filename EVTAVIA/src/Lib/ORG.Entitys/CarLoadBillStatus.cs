namespace ORG.Entitys
{
    /// <summary>A car-load bill's status as the dispatch page posts it.</summary>
    public class CarLoadBillStatus
    {
        public string cl_id { get; set; }
        public string CarID { get; set; }
    }
}
