using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetDaySaleList: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetDaySaleList : BaseInterfaceBLL
    {
        public HashObject GetCollectionTotalSumReport(GetCollectionTotalSumReportObj dal_model)
        {
            return Reply(PhoneOf(dal_model).GetCollectionTotalSumReport(dal_model));
        }

        public HashObject GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj dal_model)
        {
            return Reply(PhoneOf(dal_model).GetCollectionTotalDetailReport(dal_model));
        }

        public HashObject GetBTypeDaySaleDetailReport(GetBTypeDaySaleModel model)
        {
            return Reply(PhoneOf(model).GetBTypeDaySaleDetailReport(model));
        }

        public HashObject GetBTypeDaySaleSumReport(GetBTypeDaySaleModel model)
        {
            return Reply(PhoneOf(model).GetBTypeDaySaleSumReport(model));
        }

        public HashObject GetEmpSaleCollectionReport(string userid, string androidid, string language, string page, string pagesize)
        {
            EmpSaleCollectionReportModel model = new EmpSaleCollectionReportModel { userid = userid, Androidid = androidid, language = language, page = page, pagesize = pagesize };
            string sumSale = "", sumCollection = "", sumAR = "";
            HashObject reply = Reply(PhoneOf(model).GetEmpSaleCollectionReport(model, ref sumSale, ref sumCollection, ref sumAR));
            reply["SumSaleTotal"] = sumSale;
            reply["SumCollectionTotal"] = sumCollection;
            reply["SumARTotal"] = sumAR;
            return reply;
        }

    }
}
