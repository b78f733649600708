namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetSignTotalData (在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数).
    /// </summary>
    public class GetSignTotalDataObject
    {
        public string UserID { get; set; }
        public string Uid { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string SubUnitID { get; set; }
    }
}
