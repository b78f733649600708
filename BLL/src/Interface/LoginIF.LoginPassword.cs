/*
 * Both methods forward to the shared dal instance with their arguments unchanged and return its
 * bool or string as is.
 */
using DBUtility.PhoneInterface;
using System;

namespace BLL.Interface
{
    public partial class LoginIF
    {
        public bool getOMSamp(string pdaName, string pdaPwd, string phoneSendPoint, string versionName)
        {
            return dal.getOMSamp(pdaName, pdaPwd, phoneSendPoint, versionName);
        }

        public string updatePwd(string pdaName, string pdaPwd, string newPwd, string newPwd1, string phone)
        {
            // newPwd and newPwd1 both go to dal as given; any comparison between them is left to
            // it.
            return dal.updatePwd(pdaName, pdaPwd, newPwd, newPwd1, phone);
        }

    }
}
