using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;
using Newtonsoft.Json;

namespace BLL.Interface
{
    public partial class WeChatBaseBll
    {
        public string GetUserLimits(UserLimits objCBS)
        {
            return JsonConvert.SerializeObject(PhoneOf(objCBS).GetUserLimits(DbNameOf(objCBS), FieldOf(objCBS, "LoginID"), FieldOf(objCBS, "Limits")));
        }

        public HashObject GetBillTypeList(GetBillTypeObject objCBS, string webID, string userid, string androidid, string language, string isMarketExt)
        {
            // Every bill type the user may use (no bill type, kind or name asked for).
            return Reply(PhoneOf(objCBS).GetBillTypeList(DbNameOf(objCBS), userid, "", "", ""));
        }

        public Model.WeChatModel.GetUserData GetUserInfoList(Belrator_UserObject objCBS, string userid, string androidid, string language)
        {
            // the user of a WeChat id (GetUserList; no edition named: the WeChat user store's)
            return GetUserList("", DbNameOf(objCBS), userid);
        }

        public HashObject GetReportDaySumMary(ReportDaySumObject objCBS, string userid, string androidid, string language, string iOrderBy)
        {
            return Reply(PhoneOf(objCBS).GetReportDaySumMary(objCBS, userid, androidid, language, iOrderBy));
        }

    }
}
