using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;
using System.Data;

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
            DataTable units = PhoneOf(objCBS).GetPTypeUnitList(DbNameOf(objCBS), userid, FieldOf(objCBS, "PTypeID"));
            // page counts from 1; without a page size the whole list goes back.
            return Reply(g.GetMyInt(pagesize) > 0 ? GetPageTable(units, Math.Max(g.GetMyInt(page) - 1, 0), g.GetMyInt(pagesize)) : units);
        }

        public HashObject GetReportFormPush(GetReportFormPushObject objCBS, string userid, string androidid, string reportType)
        {
            // The push data of the day the request names, else of today.
            string date = FieldOf(objCBS, "Date");
            return Reply(PhoneOf(objCBS).GetReportFormPush(DbNameOf(objCBS), userid, date.Length > 0 ? date : Today));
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
