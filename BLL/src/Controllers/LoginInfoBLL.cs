using System;
using System.Data;

namespace BLL
{
    /// <summary>
    /// The login records of the KHT users on the center server (WltKhtWebController.RegisterAndWechatConfig). LoginBLL has
    /// no CreateLoginInfo and no class in this repository holds the login-record query.
    /// </summary>
    public class LoginInfoBLL
    {
        public string CenterServer { get; private set; }

        private LoginInfoBLL(string centerServer)
        {
            CenterServer = centerServer;
        }

        public static LoginInfoBLL CreateLoginInfo(string centerServer)
        {
            return new LoginInfoBLL(centerServer);
        }

        public DataTable GetWltKhtUserLoginInfo(string userName, int page, int pageSize, out int totalCount, string shopAuthorization)
        {
            throw new NotSupportedException("LoginInfoBLL.GetWltKhtUserLoginInfo: no class in this repository holds the KHT login-record query");
        }
    }
}
