using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetBtypeSignDataBLL: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetBtypeSignDataBLL : BaseInterfaceBLL
    {
        public HashObject GetBtypeSignData(string bTypeID, string longitude, string latitude, string arriveType, string photoUrl, string userID, string arriveDistance, string levelTypeID, string arriveRemarks)
        {
            return Reply(PhoneOf(null).GetBtypeSignData(bTypeID, longitude, latitude, arriveType, photoUrl, userID, arriveDistance, levelTypeID, arriveRemarks));
        }

    }
}
