using System.Net.Http;
using DBUtility.UserClass;

namespace BLL.CodeMessage
{
    /// <summary>The JSON replies of the customer-card API.</summary>
    public static class HttpResult
    {
        public static HttpResponseMessage ResultMsg(string code, string msg, object data)
        {
            return HttpResponseMessageHelper.SetDataToMessage(code, msg, data);
        }
    }
}
