using System;
using System.Data;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using log4net;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBTypeAPTotalReport(GetBTypeAPTotalReportRootObject model)
        {
            string sql = Holders.StringResources.GetString(35630);
            string pcond = string.Empty;
            string pars = string.Empty;
            if (model.OABegin == "0")
            {
                model.OABegin = "1900-01-01";
                model.OAEnd = "";
            }
            else
            {
                model.OABegin = Holders.StringResources.GetString(4560903) + EscapeSqlLiteral(model.OABegin);
                if (model.OAEnd == "1")
                    model.OAEnd = Holders.StringResources.GetString(4560912);
                else
                    model.OAEnd = Holders.StringResources.GetString(4560923);
            }
            int orderstatus = Holders.IntConstants.Get(281076);
            if (StringExt.ConvertTo(model.OrderStatus, "") == "")
                model.OrderStatus = Holders.StringResources.GetString(151408);
            else
                orderstatus = Holders.IntConstants.Get(281080);
            string source = Holders.StringResources.GetString(5986240);
            if (model.UpstreamID != "")
            {
                model.OrderStatus = Holders.StringResources.GetString(139251);
                string upstreamId = EscapeSqlLiteral(model.UpstreamID);
                pars = string.Concat(new string[]
                {
                    Holders.StringResources.GetString(4561015), upstreamId,
                    Holders.StringResources.GetString(4561064), upstreamId,
                    Holders.StringResources.GetString(5986313), upstreamId,
                    Holders.StringResources.GetString(4561158)
                });
                source = Holders.StringResources.GetString(5986358);
                orderstatus = Holders.IntConstants.Get(281116);
            }
            if (model.Type == Holders.StringResources.GetString(22588))
                pcond = pcond + Holders.StringResources.GetString(4561234);
            else if (model.Type == Holders.StringResources.GetString(114708))
                pcond = pcond + Holders.StringResources.GetString(4561273);
            else if (model.Type == Holders.StringResources.GetString(114722))
                pcond = pcond + Holders.StringResources.GetString(4561312);
            sql = sql + this.GetLimitTable(model.DBName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(4561387), model.UserID);
            string format = string.Concat(new string[]
            {
                Holders.StringResources.GetString(5986375), source,
                Holders.StringResources.GetString(5987509), sql,
                Holders.StringResources.GetString(5987857), source,
                Holders.StringResources.GetString(5988011), sql,
                Holders.StringResources.GetString(5988251), pars,
                Holders.StringResources.GetString(5988469), model.OABegin, model.OAEnd
            });
            string query = string.Format(format, EscapeSqlLiteral(model.OrderStatus), orderstatus, pcond);
            return Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(query).Tables[Holders.IntConstants.Get(281176)];
        }
        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            string sql = Holders.StringResources.GetString(35630);
            string pcond = string.Empty;
            if (model.OABegin == "0")
            {
                model.OABegin = "1900-01-01";
                model.OAEnd = Holders.StringResources.GetString(35630);
            }
            else
            {
                model.OABegin = Holders.StringResources.GetString(4560903) + EscapeSqlLiteral(model.OABegin);
                if (model.OAEnd == "1")
                    model.OAEnd = Holders.StringResources.GetString(4560912);
                else
                    model.OAEnd = Holders.StringResources.GetString(4560923);
            }

            if ((string.IsNullOrEmpty(model.OrderStatus) ? 1 : 0) == Holders.IntConstants.Get(281180))
                pcond = pcond + Holders.StringResources.GetString(5988586) + EscapeSqlLiteral(model.OrderStatus) + Holders.StringResources.GetString(396578);
            if ((string.IsNullOrEmpty(model.UpstreamID) ? 1 : 0) == Holders.IntConstants.Get(281184))
            {
                string upstreamId = EscapeSqlLiteral(model.UpstreamID);
                pcond = string.Concat(new string[]
                {
                    pcond,
                    Holders.StringResources.GetString(4561015), upstreamId,
                    Holders.StringResources.GetString(4561064), upstreamId,
                    Holders.StringResources.GetString(5986313), upstreamId,
                    Holders.StringResources.GetString(4561158)
                });
            }
            if (model.Type == Holders.StringResources.GetString(22588))
                pcond = pcond + Holders.StringResources.GetString(4561234);
            else if (model.Type == Holders.StringResources.GetString(114708))
                pcond = pcond + Holders.StringResources.GetString(4561273);
            else if (model.Type == Holders.StringResources.GetString(114722))
                pcond = pcond + Holders.StringResources.GetString(4561312);

            sql = sql + this.GetLimitTable(model.DBName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(4561387), model.UserID);
            string format = string.Concat(new string[]
            {
                Holders.StringResources.GetString(5988631), sql,
                Holders.StringResources.GetString(5990529), model.OABegin, model.OAEnd
            });
            string query = string.Format(format, EscapeSqlLiteral(model.OrderStatus), pcond);
            return Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(query).Tables[Holders.IntConstants.Get(281248)];
        }

#if false // repeat of EscapeSqlLiteral in ReportPhoneInterface.ETypeOrderAndBuyStats.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
