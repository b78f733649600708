using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchCarInfo (配送：获取配送车辆信息).
    /// </summary>
    public class GetDispatchCarInfoModel
    {
        public string Guid { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string LoginUser { get; set; }
        public string QueryType { get; set; }
        public string SearchValue { get; set; }
        public string State { get; set; }
    }
}
