using WELRENIX;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// Asks the registration service (through WELRENIX's Install.GetZhuCeinfo) whether this
    /// installation is registered; any failure or empty answer counts as not registered.
    /// </summary>
    public class Register
    {
        public ReturnZhuCeModel GetRegisterNumber(string virtualName)
        {
            string years = new Install().GetZhuCeinfo(virtualName);
            return string.IsNullOrEmpty(years)
                ? new ReturnZhuCeModel { ReturnRegisteType = "0", ReturnResult = "【程序未被注册】" }
                : new ReturnZhuCeModel { ReturnRegisteType = "1", ReturnResult = "【已注册 " + years + "】" };
        }
    }
}
