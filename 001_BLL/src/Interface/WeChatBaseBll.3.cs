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

        public HashObject GetBtypeList(PBSGetObject objCBS)
        {
            return Reply(PhoneOf(objCBS).GetBtypeList(objCBS));
        }

        public HashObject GetBillTypeList(GetBillTypeObject objCBS, string webID, string userid, string androidid, string language, string isMarketExt)
        {
            // Every bill type the user may use (no bill type, kind or name asked for).
            return Reply(PhoneOf(objCBS).GetBillTypeList(DbNameOf(objCBS), userid, "", "", ""));
        }

        public HashObject GetUserInfoList(Belrator_UserObject objCBS, string userid, string androidid, string language)
        {
            return Reply(PhoneOf(objCBS).GetUserInfoList(objCBS, userid, androidid, language));
        }

        public HashObject GetReportDaySumMary(ReportDaySumObject objCBS, string userid, string androidid, string language, string iOrderBy)
        {
            return Reply(PhoneOf(objCBS).GetReportDaySumMary(objCBS, userid, androidid, language, iOrderBy));
        }

    }
}
