using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace BLL.Interface
{
    public partial class Belrator_UserKaoQin
    {
        public HashObject SubmitUserKaoQin(string userId, string signImage, string kaoQinTypeID, string addLatitude, string addLongitude, string address, string locationDetail, string remark, List<string> imageData, List<string> tableKeyWordList, string date, string time)
        {
            // The installation's account set and edition; the request names no distance, phone
            // number, attendance team or shift.
            return Reply(dal.SubmitUserKaoQin(DbNameOf(null), ConfigurationManager.AppSettings["EditionName"] ?? "", userId, kaoQinTypeID, addLongitude, addLatitude, address, "", imageData, remark, "", "", ""));
        }

        public HashObject SubmitKaoQinSay(string kaoQinId, string auditId, string auditImage, string dates, string time, string latitude, string auditAddress, string auditSite, string auditRemark, string imageData, string fileName, string status)
        {
            // The signer's remark on the date; the request names no sign type, team or shift.
            return Reply(dal.SubmitKaoQinSay(DbNameOf(null), auditId, "", kaoQinId, auditRemark, dates, "", ""));
        }

        public HashObject GetUserKaoQinList(string userId, string date, string searchName, string orderField, string orderDirection, string numPerPage, string pageNum, string cheakValue, string startTime, string stopTime)
        {
            // The user's own records of every team between the two times, in the state asked for.
            return Reply(dal.GetUserKaoQinList(DbNameOf(null), userId, startTime, stopTime, "", userId, cheakValue, "", g.GetMyInt(pageNum)));
        }

    }
}
