/*
 * Produces the sales analysis data for the statistics board as a dictionary. One summary query
 * over the current and previous periods yields fifteen values from its first row, and several
 * detail queries each add a table. The login's permission text from GetLimitTable is spliced
 * between the stored fragments of every query. The store filter from GetMoreLikes fills the store
 * placeholder. Three detail queries come from one goods template by swapping one fragment, and the
 * last combines a fourth variant with a separately built query into one statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 版 本A8Top 9.8.3
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取统计看板销售分析报表
        /// </summary>
        public override Dictionary<string, object> GetStatsBoardOfSaleDataReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string LastBeginTime, string LastEndTime)
        {
            string tj = "";
            // tj holds the login's permission condition and is repeated after each of the first
            // eight summary fragments.
            tj += this.GetLimitTable(model.DBName, StringResources.GetString(4292367), StringResources.GetString(4292376), model.LoginID);

            Dictionary<string, object> rdic = new Dictionary<string, object>();
            string text = this.GetMoreLikes(StringResources.GetString(4926568), model.Store);
            string[] parts = new string[]
                    {
                        StringResources.GetString(4926595), tj,
                        StringResources.GetString(4927325), tj,
                        StringResources.GetString(4928129), tj,
                        StringResources.GetString(4930769), tj,
                        StringResources.GetString(4931579), tj,
                        StringResources.GetString(4934373), tj,
                        StringResources.GetString(4935187), tj,
                        StringResources.GetString(4937963), tj,
                        StringResources.GetString(4938567)
                    };
            string strSql = string.Concat(parts);
            // Placeholders {0} to {4} receive the current begin and end, the previous begin and
            // end, and the store filter.
            object[] par = new object[]
                    {
                        BeginTime, EndTime, LastBeginTime, LastEndTime, text
                    };
            string sql = string.Format(strSql, par);
            DataTable dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql).Tables[0];
            // The fifteen summary values are added only when a row comes back. Each key is also
            // the column name read, and each value is stored as a string.
            if (dt.Rows.Count > 0)
            {
                rdic.Add(StringResources.GetString(4943961), dt.Rows[0][StringResources.GetString(4943961)].ToString());
                rdic.Add(StringResources.GetString(4943988), dt.Rows[0][StringResources.GetString(4943988)].ToString());
                rdic.Add(StringResources.GetString(4944015), dt.Rows[0][StringResources.GetString(4944015)].ToString());
                rdic.Add(StringResources.GetString(4944044), dt.Rows[0][StringResources.GetString(4944044)].ToString());
                rdic.Add(StringResources.GetString(4944079), dt.Rows[0][StringResources.GetString(4944079)].ToString());
                rdic.Add(StringResources.GetString(4944114), dt.Rows[0][StringResources.GetString(4944114)].ToString());
                rdic.Add(StringResources.GetString(4944151), dt.Rows[0][StringResources.GetString(4944151)].ToString());
                rdic.Add(StringResources.GetString(4944186), dt.Rows[0][StringResources.GetString(4944186)].ToString());
                rdic.Add(StringResources.GetString(4944221), dt.Rows[0][StringResources.GetString(4944221)].ToString());
                rdic.Add(StringResources.GetString(4944258), dt.Rows[0][StringResources.GetString(4944258)].ToString());
                rdic.Add(StringResources.GetString(4944287), dt.Rows[0][StringResources.GetString(4944287)].ToString());
                rdic.Add(StringResources.GetString(4944316), dt.Rows[0][StringResources.GetString(4944316)].ToString());
                rdic.Add(StringResources.GetString(4944347), dt.Rows[0][StringResources.GetString(4944347)].ToString());
                rdic.Add(StringResources.GetString(4944372), dt.Rows[0][StringResources.GetString(4944372)].ToString());
                rdic.Add(StringResources.GetString(4944397), dt.Rows[0][StringResources.GetString(4944397)].ToString());
            }

            // The goods template uses only the current period and the store filter. sql1 to sql4
            // start as copies of it and differ by what replaces one shared fragment.
            string godsSql = string.Format(StringResources.GetString(4944424) + tj + StringResources.GetString(4945692), BeginTime, EndTime, text);
            string sql1 = godsSql;
            string sql2 = godsSql;
            string sql3 = godsSql;
            string sql4 = godsSql;

            sql1 = sql1.Replace(StringResources.GetString(4946836), StringResources.GetString(24340));
            dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql1).Tables[0];
            rdic.Add(StringResources.GetString(4946853), dt);

            // sql2 also replaces a second fragment, on top of the shared one.
            sql2 = sql2.Replace(StringResources.GetString(4946836), StringResources.GetString(24462)).Replace(StringResources.GetString(4946888), StringResources.GetString(4946917));
            dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql2).Tables[0];
            rdic.Add(StringResources.GetString(4946944), dt);

            sql3 = sql3.Replace(StringResources.GetString(4946836), StringResources.GetString(24786));
            dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql3).Tables[0];
            rdic.Add(StringResources.GetString(4946987), dt);

            // sql is reused for a separate query. Its text is added to the dictionary's results
            // and embedded again in the grid statement below.
            sql = string.Format(StringResources.GetString(4947030) + tj + StringResources.GetString(4948190), BeginTime, EndTime, text);
            dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql).Tables[0];
            rdic.Add(StringResources.GetString(4948698), dt);

            sql4 = sql4.Replace(StringResources.GetString(4946836), StringResources.GetString(4849383));
            // The grid statement wraps sql4 and that separate query between fixed fragments, so
            // both run again inside it.
            string[] gridParts = new string[]
                    {
                        StringResources.GetString(4948735), sql4,
                        StringResources.GetString(4948895), sql,
                        StringResources.GetString(4948918)
                    };
            sql4 = string.Concat(gridParts);
            dt = DtHelper.GetWebSQLHelper(model.DBName).Query(sql4).Tables[0];
            rdic.Add(StringResources.GetString(4949017), dt);

            // Dictionary.Add throws on a duplicate key, so every resource key used above must
            // resolve to a distinct string.
            return rdic;
        }
    }
}
