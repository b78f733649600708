using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The login data class behind BLL.Interface.LoginIF. The login check of a request is the edition's own IsLoginUser; the other queries are not in this repository: each of those fails, naming itself.</summary>
    public class LoginIF
    {
        public bool GetLogin(string dbName, string userID, string passWord)
        {
            throw NotInRepository.Rule("LoginIF.GetLogin");
        }

        public string UpdatePassword(string dbName, string userid, string oldpwd, string newpwd)
        {
            throw NotInRepository.Rule("LoginIF.UpdatePassword");
        }

        public bool LoginTime(string dbName, string userid, string billDate, ref string msg)
        {
            throw NotInRepository.Rule("LoginIF.LoginTime");
        }

        public bool BillNameGrasp(string dbName)
        {
            throw NotInRepository.Rule("LoginIF.BillNameGrasp");
        }

        public bool IsLoginUser(BasePhoneInterface myBase, RootObject mode)
        {
            return myBase.IsLoginUser(mode);
        }

        public bool getOMSamp(string pdaName, string pdaPwd, string phoneSendPoint, string versionName)
        {
            throw NotInRepository.Rule("LoginIF.getOMSamp");
        }

        public string updatePwd(string pdaName, string pdaPwd, string newPwd, string newPwd1, string phone)
        {
            throw NotInRepository.Rule("LoginIF.updatePwd");
        }
    }
}
