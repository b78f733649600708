using System;
using System.Data;

namespace BLL
{
    /// <summary>
    /// The phone-binding records and the rights list of the WLT users (WLTManageController.PhoneBindingAndRights): each goes
    /// through the edition class of the request on the signed-in user's account set.
    /// </summary>
    public static class WLTHelper
    {
        /// <summary>
        /// The rows of typeid that the bind and unbind below change: only ERPA8Top_98_3's GetisstopUserRegister
        /// lists them (sys_Personnel by loginid); the other editions' list other rows than their binding members change.
        /// </summary>
        public static DataTable GetBindingPnoneMode(string baseCpntUserId, string typeid, string filter, string userName)
        {
            RequestUser user = RequestUser.Current;
            if (user.EditionName != "ERPA8Top_98_3")
                throw new NotSupportedException("WLTHelper.GetBindingPnoneMode: the " + user.EditionName + " edition lists other rows than its phone binding changes");
            return user.WebEdition.GetisstopUserRegister(typeid, filter, user.DbName);
        }

        /// <summary>Binds the phone (guid) to the login userid.</summary>
        public static bool updateBindingPnoneMode(string baseCpntUserId, string userid, string guid, string userName)
        {
            RequestUser user = RequestUser.Current;
            return user.WebEdition.updateBindingPnoneMode(userid, guid, user.DbName);
        }

        /// <summary>Removes the phone binding of the login userid.</summary>
        public static bool delBindingPnoneMode(string baseCpntUserId, string userid, string userName)
        {
            RequestUser user = RequestUser.Current;
            return user.WebEdition.delBindingPnoneMode(userid, user.DbName);
        }

        public static DataTable GetUserRightsList(string baseCpntUserId, int page, int pagesize, out int total, object filter, string userName)
        {
            RequestUser user = RequestUser.Current;
            total = 0;
            return user.WebEdition.GetWLTUserRightsList(page, pagesize, ref total, (string)filter, user.DbName);
        }
    }
}
