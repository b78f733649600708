using System.Web.Mvc;

namespace Singletons
{
    public static class WeChatAppInfoRequester
    {
        /// <summary>
        /// Checks or saves the WeChat official-account settings (AppID, secret, token) with the WeChat
        /// service. The request this makes is not in this repository, so the call stops here.
        /// </summary>
        public static ResultCode Invoke(Controller controller, string appId, string appSecret, string token, string configName, string flag)
        {
            throw new System.InvalidOperationException("WeChatAppInfoRequester: the WeChat service request is not in this repository");
        }
    }
}
