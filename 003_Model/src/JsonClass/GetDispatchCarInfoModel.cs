using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchCarInfo (配送：获取配送车辆信息).
    /// </summary>
    public class GetDispatchCarInfoModel
    {
        public string Guid { get; set; }
    }
}
