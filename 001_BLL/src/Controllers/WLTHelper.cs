using System;
using System.Data;

namespace BLL
{
    /// <summary>
    /// The phone-binding records of the WLT users (WLTManageController.11): the update and delete go
    /// through the edition class of the request on the signed-in user's account set; the two lists
    /// are held by no edition class.
    /// </summary>
    public static class WLTHelper
    {
        public static DataTable GetBindingPnoneMode(string baseCpntUserId, string typeid, string filter, string userName)
        {
            throw new NotSupportedException("WLTHelper.GetBindingPnoneMode: no edition class holds the phone-binding list query");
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
            throw new NotSupportedException("WLTHelper.GetUserRightsList: no edition class holds the user-rights list query");
        }
    }
}
