using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 统计板块
        public override Dictionary<string, object> GetStatsBoardOfSaleDataReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string LastBeginTime, string LastEndTime)
        {
            string beginTime = EscapeSqlValue(BeginTime);
            string endTime = EscapeSqlValue(EndTime);
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            string sql1 = Holders.StringResources.GetString(6272476);
            object[] array1 = new object[Holders.IntConstants.Get(288180)];
            array1[Holders.IntConstants.Get(288184)] = beginTime;
            array1[Holders.IntConstants.Get(288188)] = endTime;
            array1[Holders.IntConstants.Get(288192)] = EscapeSqlValue(LastBeginTime);
            array1[Holders.IntConstants.Get(288196)] = EscapeSqlValue(LastEndTime);
            string sql = string.Format(sql1, array1);
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.ObjectTextFormatter.Format(sql)).Tables[Holders.IntConstants.Get(288200)];
            if (dt.Rows.Count > Holders.IntConstants.Get(288204))
            {
                dataDic.Add(Holders.StringResources.GetString(4943961), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288208)][Holders.StringResources.GetString(4943961)]));
                dataDic.Add(Holders.StringResources.GetString(4943988), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288212)][Holders.StringResources.GetString(4943988)]));
                dataDic.Add(Holders.StringResources.GetString(4944015), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288216)][Holders.StringResources.GetString(4944015)]));
                dataDic.Add(Holders.StringResources.GetString(4944044), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288220)][Holders.StringResources.GetString(4944044)]));
                dataDic.Add(Holders.StringResources.GetString(4944079), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288224)][Holders.StringResources.GetString(4944079)]));
                dataDic.Add(Holders.StringResources.GetString(4944114), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288228)][Holders.StringResources.GetString(4944114)]));
                dataDic.Add(Holders.StringResources.GetString(4944151), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288232)][Holders.StringResources.GetString(4944151)]));
                dataDic.Add(Holders.StringResources.GetString(4944186), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288236)][Holders.StringResources.GetString(4944186)]));
                dataDic.Add(Holders.StringResources.GetString(4944221), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288240)][Holders.StringResources.GetString(4944221)]));
                dataDic.Add(Holders.StringResources.GetString(4944258), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288244)][Holders.StringResources.GetString(4944258)]));
                dataDic.Add(Holders.StringResources.GetString(4944287), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288248)][Holders.StringResources.GetString(4944287)]));
                dataDic.Add(Holders.StringResources.GetString(4944316), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288252)][Holders.StringResources.GetString(4944316)]));
                dataDic.Add(Holders.StringResources.GetString(4944347), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288256)][Holders.StringResources.GetString(4944347)]));
                dataDic.Add(Holders.StringResources.GetString(4944372), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288260)][Holders.StringResources.GetString(4944372)]));
                dataDic.Add(Holders.StringResources.GetString(4944397), Convert.ToString(dt.Rows[Holders.IntConstants.Get(288264)][Holders.StringResources.GetString(4944397)]));
            }
            string tableSql = string.Format(Holders.StringResources.GetString(6287330), beginTime, endTime);
            string innerSql1 = tableSql;
            string innerSql2 = tableSql;
            string innerSql3 = tableSql;

            innerSql1 = innerSql1.Replace(Holders.StringResources.GetString(4946836), Holders.StringResources.GetString(24340));
            dt = Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.ObjectTextFormatter.Format(innerSql1)).Tables[Holders.IntConstants.Get(288268)];
            dataDic.Add(Holders.StringResources.GetString(4946853), dt);

            innerSql2 = innerSql2.Replace(Holders.StringResources.GetString(4946836), Holders.StringResources.GetString(24462));
            dt = Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.ObjectTextFormatter.Format(innerSql2)).Tables[Holders.IntConstants.Get(288272)];
            dataDic.Add(Holders.StringResources.GetString(4946944), dt);
            dataDic.Add(Holders.StringResources.GetString(4946987), new DataTable());

            innerSql3 = innerSql3.Replace(Holders.StringResources.GetString(4946836), Holders.StringResources.GetString(6289034));
            dt = Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.ObjectTextFormatter.Format(innerSql3)).Tables[Holders.IntConstants.Get(288276)];
            dataDic.Add(Holders.StringResources.GetString(4949017), dt);

            sql = string.Format(Holders.StringResources.GetString(6289045), beginTime, endTime);
            dt = Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.ObjectTextFormatter.Format(sql)).Tables[Holders.IntConstants.Get(288280)];
            dataDic.Add(Holders.StringResources.GetString(4948698), dt);
            return dataDic;
        }
        public override DataTable GetStatsBoardOfETypeVistReport(GetStatsBoardOfETypeVistReportObject model,string BeginTime,string EndTime)
        {
            string innerSql = "";
            if ((string.IsNullOrEmpty(model.ETypeID) ? 1 : 0) == Holders.IntConstants.Get(288284))
            {
                string[] array1 = new string[Holders.IntConstants.Get(288288)];
                array1[Holders.IntConstants.Get(288292)] = Holders.StringResources.GetString(4949050);
                array1[Holders.IntConstants.Get(288296)] = EscapeSqlValue(EndTime);
                array1[Holders.IntConstants.Get(288300)] = Holders.StringResources.GetString(4949137);
                array1[Holders.IntConstants.Get(288304)] = EscapeSqlValue(BeginTime);
                array1[Holders.IntConstants.Get(288308)] = Holders.StringResources.GetString(28787);
                innerSql = string.Concat(array1);
            }
            string sql = string.Format(Holders.StringResources.GetString(4949226), innerSql);
            return Holders.DtHelper.GetWebSQLHelper(model.DbName).Query(Holders.ObjectTextFormatter.Format(sql)).Tables[Holders.IntConstants.Get(288312)];
        }

#if false // repeat of EscapeSqlValue in ReportPhoneInterface.BTypeBusinessReports.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
        #endregion
    }
}
