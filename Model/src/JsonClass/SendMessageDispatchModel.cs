/*
 * Holds dispatch status data as three int codes (DealType, BaseBillState, FinishedState), which
 * read 0 when unset, plus dispatch and vehicle strings.
 */
namespace Model.JsonClass
{
    public class SendMessageDispatchModel
    {
        public int DealType { get; set; }
        public int BaseBillState { get; set; }
        public int FinishedState { get; set; }
        public string DispatchCode { get; set; }
        public string VehicleNo { get; set; }
        public string Remark { get; set; }
        public string VehiclePowerPlateNumber { get; set; }
    }
}
