using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口返回数据格式
    /// </summary>
    public class PhoneReturnModel
    {
        public PhoneReturnModel()
        { }

        /// <summary>
        /// 返回数据模型
        /// </summary>
        /// <param name="Success"></param>
        /// <param name="MsgType"></param>
        /// <param name="Detail"></param>
        /// <param name="ResData"></param>
        /// <returns></returns>
        public HashObject ReturnModel(string Success, string MsgType, string Detail, object ResData)
        {
            HashObject hash = new HashObject();
            hash["Success"] = Success;//请求接口是否成功   输出值  1成功，其它就是失败
            hash["MsgType"] = MsgType;//消息类型（主要显示在手机端）   输出值
            hash["Detail"] = Detail;//消息类型的内容   输出值
            hash["ResData"] = ResData;//返回的值实体数据 类型为object  输出值

            return hash;
        }

    }
}
