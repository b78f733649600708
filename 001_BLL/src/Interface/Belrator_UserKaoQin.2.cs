using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;
using System.Collections.Generic;

namespace BLL.Interface
{
    public partial class Belrator_UserKaoQin
    {
        public HashObject SubmitUserKaoQin(string userId, string signImage, string kaoQinTypeID, string addLatitude, string addLongitude, string address, string locationDetail, string remark, List<string> imageData, List<string> tableKeyWordList, string date, string time)
        {
            return Reply(dal.SubmitUserKaoQin(userId, signImage, kaoQinTypeID, addLatitude, addLongitude, address, locationDetail, remark, imageData, tableKeyWordList, date, time));
        }

        public HashObject SubmitKaoQinSay(string kaoQinId, string auditId, string auditImage, string dates, string time, string latitude, string auditAddress, string auditSite, string auditRemark, string imageData, string fileName, string status)
        {
            return Reply(dal.SubmitKaoQinSay(kaoQinId, auditId, auditImage, dates, time, latitude, auditAddress, auditSite, auditRemark, imageData, fileName, status));
        }

        public HashObject GetUserKaoQinList(string userId, string date, string searchName, string orderField, string orderDirection, string numPerPage, string pageNum, string cheakValue, string startTime, string stopTime)
        {
            return Reply(dal.GetUserKaoQinList(userId, date, searchName, orderField, orderDirection, numPerPage, pageNum, cheakValue, startTime, stopTime));
        }

    }
}
