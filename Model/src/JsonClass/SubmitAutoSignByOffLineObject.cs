using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitAutoSignByOffLine (自动签到离线数据批量提交接口（7.3+）).
    /// </summary>
    public class SubmitAutoSignByOffLineObject
    {
        public List<SignDataListObject> SignDataList { get; set; }
        public string DbName { get; set; }
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
    }
}
