using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of UploadImage: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class UploadImage : BaseInterfaceBLL
    {
        public HashObject GetBelratorUploadImageList1(string selPageIndex, string userId, string pageSize, string billNumber, string state, string uplUserID, string lifeSpanStart, string lifeSpanEnd, string photoType, string customerID, string maxLat, string maxLon, string minLat, string minLon, string start, string deptTwoId)
        {
            return Reply(PhoneOf(null).GetBelratorUploadImageList1(selPageIndex, userId, pageSize, billNumber, state, uplUserID, lifeSpanStart, lifeSpanEnd, photoType, customerID, maxLat, maxLon, minLat, minLon, start, deptTwoId));
        }

    }
}
