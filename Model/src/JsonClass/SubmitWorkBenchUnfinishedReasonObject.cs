/*
 * Groups nine string fields about a vehicle, its driver, a submitter and a reason. Every field is
 * text and stays null when unset, so any id or number in them needs parsing by the reader.
 */
namespace Model.JsonClass
{
    public class SubmitWorkBenchUnfinishedReasonObject
    {
        public string IdentityCard { get; set; }
        public string StocksInstanceName { get; set; }
        public string CarNo { get; set; }
        public string CarType { get; set; }
        public string SubmiterGbillno { get; set; }
        public string SubmitPersonnel { get; set; }
        public string Reason { get; set; }
        public string CarId { get; set; }
        public string DriverName { get; set; }
    }
}
