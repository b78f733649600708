using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetPtypeInfoBLL: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetPtypeInfoBLL : BaseInterfaceBLL
    {
        public HashObject GetPTypeInfoList(GetPTypeInfoListObject objCBS)
        {
            int count = 0;
            HashObject reply = Reply(PhoneOf(objCBS).GetPTypeInfoList(objCBS, ref count, NewPageSize, GetPageIndex(objCBS) - 1));
            reply["Count"] = count;
            return reply;
        }

        public HashObject GetPTypeUnitList(GetPTypeUnitListObject objCBS, string userid, string androidid, string pagesize, string page)
        {
            return Reply(PhoneOf(objCBS).GetPTypeUnitList(objCBS, userid, androidid, pagesize, page));
        }

        public HashObject GetReportFormPush(GetReportFormPushObject objCBS, string userid, string androidid, string reportType)
        {
            return Reply(PhoneOf(objCBS).GetReportFormPush(objCBS, userid, androidid, reportType));
        }

        public HashObject GetPTypeImageList(GetPTypeImageRootListObject tg)
        {
            return Reply(PhoneOf(tg).GetPTypeImageList(tg));
        }

        public HashObject GetPTypeOnlineColligateData(GetPTypeImageRootListObject tg)
        {
            return Reply(PhoneOf(tg).GetPTypeOnlineColligateData(tg));
        }

    }
}
