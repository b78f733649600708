using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class WeChatBaseBll
    {
        public string GetUserLimits(UserLimits objCBS)
        {
            return PhoneOf(objCBS).GetUserLimits(objCBS);
        }

        public HashObject GetBtypeList(PBSGetObject objCBS)
        {
            return Reply(PhoneOf(objCBS).GetBtypeList(objCBS));
        }

        public HashObject GetBillTypeList(GetBillTypeObject objCBS, string webID, string userid, string androidid, string language, string isMarketExt)
        {
            return Reply(PhoneOf(objCBS).GetBillTypeList(objCBS, webID, userid, androidid, language, isMarketExt));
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
