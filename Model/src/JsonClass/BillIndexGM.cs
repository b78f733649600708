/*
 * Plain record of a bill index: source and pick bill numbers, warehouse, owner, dates, device and
 * four image fields, all strings with no behavior.
 */
namespace Model.JsonClass
{
    public class BillIndexGM
    {
        public string SourceBillNo { get; set; }
        public string SourceListNo { get; set; }
        public string PickBillNo { get; set; }
        public string ListNo { get; set; }
        public string WHCode { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// BillDate, CreateTime and CompletionTime are text, so no date format is enforced;
        /// whatever is set is kept unchanged.
        /// </summary>
        public string BillDate { get; set; }
        public string CargoOwnerCode { get; set; }
        public string CreateTime { get; set; }
        public string CompletionTime { get; set; }
        public string PickWorkerIndexCode { get; set; }
        public string ContractorCode { get; set; }
        public string DeviceCode { get; set; }
        public string Image3 { get; set; }
        public string Image1 { get; set; }
        public string Image4 { get; set; }
        public string Image2 { get; set; }
    }
}
