/*
 * Collects the figures for the statistics board's sale data view into one dictionary keyed by
 * resource strings, running every query against model.DBName. A first query, formatted with the
 * current and comparison date ranges, supplies a row whose named columns are copied in as strings.
 * One base query, formatted with BeginTime and EndTime, is then reused: a resource token is
 * replaced to produce grouped variants, and each result is added as a DataTable. A second dated
 * query is stored on its own and also spliced into a final combined query. Dictionary.Add throws
 * on a repeated key, so every key must be distinct.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <param name="model">筛选条件</param>
        /// <param name="BeginTime">开始日期</param>
        /// <param name="EndTime">结束日期</param>
        /// <param name="LastBeginTime">去年开始日期</param>
        /// <param name="LastEndTime">去年结束日期</param>
        /// <returns></returns>
        public override Dictionary<string, object> GetStatsBoardOfSaleDataReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string LastBeginTime, string LastEndTime)
        {
            Dictionary<string, object> _dic = new Dictionary<string, object>();
            string sql = StringResources.GetString(7340444);
            // The slot positions come from IntConstants, and each of the four dates must land at
            // the placeholder index the resource SQL expects.
            object[] args = new object[IntConstants.Get(309784)];
            args[IntConstants.Get(309788)] = BeginTime;
            args[IntConstants.Get(309792)] = EndTime;
            args[IntConstants.Get(309796)] = LastBeginTime;
            args[IntConstants.Get(309800)] = LastEndTime;
            string str = string.Format(sql, args);

            // Every query in this method passes through ObjectTextFormatter.Format before it runs.
            DataTable value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(str)).Tables[IntConstants.Get(309804)];

            var rows = value.Rows;
            // The summary values are added only when the row count is above a looked-up threshold.
            // Otherwise those keys are missing and callers get only the tables.
            if (rows.Count > IntConstants.Get(309808))
            {
                // keyIds and rowIds are parallel arrays of equal length. Entry k gives both the
                // dictionary key and the column name to read, while rowIds[k] resolves to the row
                // index. To add a figure, append to both arrays at the same position.
                int[] keyIds = { 4943961, 4943988, 4944015, 4944044, 4944079, 4944114, 4944151, 4944186, 4944221, 4944258, 4944287, 4944316, 4944347, 4944372, 4944397 };
                int[] rowIds = { 309812, 309816, 309820, 309824, 309828, 309832, 309836, 309840, 309844, 309848, 309852, 309856, 309860, 309864, 309868 };
                for (int k = 0; k < keyIds.Length; k++)
                {
                    string key = StringResources.GetString(keyIds[k]);
                    _dic.Add(key, ObjectTextFormatter.Format(rows[IntConstants.Get(rowIds[k])][key]));
                }
            }

            // The formatted base query is copied into four variables so each variant can rewrite
            // its own copy. Strings are immutable, so a Replace on one copy leaves the others
            // untouched.
            string baseSql = string.Format(StringResources.GetString(7357738), BeginTime, EndTime);
            string sqlSalel = baseSql;
            string sqlType = baseSql;
            string sqlRegon = baseSql;
            string lastpaneStr = baseSql;

            sqlRegon = sqlRegon.Replace(StringResources.GetString(4946836), StringResources.GetString(24340));
            value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(sqlRegon)).Tables[IntConstants.Get(309872)];
            _dic.Add(StringResources.GetString(4946853), value);

            // This variant replaces the shared token and then a second token, so it differs from
            // the base query in two places.
            sqlType = sqlType.Replace(StringResources.GetString(4946836), StringResources.GetString(24462)).Replace(StringResources.GetString(4946888), StringResources.GetString(4946917));
            value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(sqlType)).Tables[IntConstants.Get(309876)];
            _dic.Add(StringResources.GetString(4946944), value);

            sqlSalel = sqlSalel.Replace(StringResources.GetString(4946836), StringResources.GetString(24786));
            value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(sqlSalel)).Tables[IntConstants.Get(309880)];
            _dic.Add(StringResources.GetString(4946987), value);

            // str is reused for new query text; the combined query below depends on this value as
            // well.
            str = string.Format(StringResources.GetString(7360158), BeginTime, EndTime);
            value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(str)).Tables[IntConstants.Get(309884)];
            _dic.Add(StringResources.GetString(4948698), value);

            lastpaneStr = lastpaneStr.Replace(StringResources.GetString(4946836), StringResources.GetString(4849383));
            // The combined query is built as fragment, rewritten base query, fragment, the str
            // query and a closing fragment. Any change to str above therefore changes this query
            // too.
            string[] xPane = new string[IntConstants.Get(309888)];
            xPane[IntConstants.Get(309892)] = StringResources.GetString(4948735);
            xPane[IntConstants.Get(309896)] = lastpaneStr;
            xPane[IntConstants.Get(309900)] = StringResources.GetString(4948895);
            xPane[IntConstants.Get(309904)] = str;
            xPane[IntConstants.Get(309908)] = StringResources.GetString(4948918);
            lastpaneStr = string.Concat(xPane);
            value = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(lastpaneStr)).Tables[IntConstants.Get(309912)];
            _dic.Add(StringResources.GetString(4949017), value);

            return _dic;
        }
    }
}
