/*
 * Computes a customer's business rates for the phone report from the web database chosen by
 * model.ugid. GetBTypeBusinessReport runs two queries, reads two rates from the first and a third
 * from the second, and returns all three as text keyed by their column names.
 * GetBTypeBusinessThirtyDayReport runs one query and hands back its first table. Both choose their
 * gift-money column or table names by model.version, and both pass uid and ulevel through
 * EscapeSqlValue before placing them in SQL text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using DBUtility;
using Model;
using Model.JsonClass;
using log4net;
using System.Data.OleDb;
using System.IO;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface:BasePhoneInterface
    {
        public override Dictionary<string, object> GetBTypeBusinessReport(Model.JsonClass.GetBTypeBusinessReportObject model)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            string rate = "0";
            string grate = "0";
            string hrate = "0";
            string today_order_gift_money = "";
            string yestoday_order_gift_money = "";
            string useraccount = "";

            // Only the exact string "1" selects the first set of names. Any other version,
            // including null, gets the second set, since "1".Equals(null) is false.
            if ("1".Equals(model.version))
            {
                today_order_gift_money = StringResources.GetString(6258952);
                yestoday_order_gift_money = StringResources.GetString(6194785);
                useraccount = StringResources.GetString(6317424);
            }
            else
            {
                today_order_gift_money = StringResources.GetString(6317445);
                yestoday_order_gift_money = StringResources.GetString(6194802);
                useraccount = StringResources.GetString(6317464);
            }
            var s = string.Concat(new string[]
            {
                StringResources.GetString(6317485),
                yestoday_order_gift_money,
                StringResources.GetString(6259282),
                today_order_gift_money,
                StringResources.GetString(6259536),
                EscapeSqlValue(model.uid),
                StringResources.GetString(6317751),
                EscapeSqlValue(model.ulevel),
                StringResources.GetString(6317786),
                EscapeSqlValue(model.gid),
                StringResources.GetString(6317833)
            });
            ds = SQLHelper.ExecuteDataset(DtHelper.GetWebSQLHelper(model.ugid), s);
            // With no row, rate keeps its "0" default; the else branch below sets grate to "0"
            // explicitly in the same case.
            if (ds.Tables[0].Rows.Count > 0)
            {
                rate = ds.Tables[0].Rows[0][StringResources.GetString(4996010)].ToString();
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                grate = ds.Tables[0].Rows[0][StringResources.GetString(1469262)].ToString();
            }
            else
            {
                grate = "0";
            }
            // The second query is built from two formatted parts. The first takes today's column
            // name; the second takes the account source and the escaped gid, uid and ulevel as {0}
            // to {3}.
            s = string.Format(StringResources.GetString(6204111), today_order_gift_money);
            s = s + string.Format(StringResources.GetString(6318267), new object[]
            {
                useraccount,
                EscapeSqlValue(model.gid),
                EscapeSqlValue(model.uid),
                EscapeSqlValue(model.ulevel)
            });
            dt = SQLHelper.ExecuteDataset(DtHelper.GetWebSQLHelper(model.ugid), s).Tables[0];
            if (dt.Rows.Count > 0)
            {
                hrate = dt.Rows[0][StringResources.GetString(4997851)].ToString();
            }
            // The keys are the same resource names used to read the columns, so a caller finds
            // each rate under its column name. A query that returns no row yields "0" for that
            // rate.
            dic.Add(StringResources.GetString(4996010), rate);
            dic.Add(StringResources.GetString(1469262), grate);
            dic.Add(StringResources.GetString(4997851), hrate);
            return dic;
        }

        public override DataTable GetBTypeBusinessThirtyDayReport(Model.JsonClass.GetBTypeBusinessReportObject model)
        {
            string today_order_gift_money = "";
            string yestoday_order_gift_money = "";
            // Same version rule as above, but for other versions today's name comes from a
            // different resource than in the single-day report.
            if ("1".Equals(model.version))
            {
                today_order_gift_money = StringResources.GetString(6258952);
                yestoday_order_gift_money = StringResources.GetString(6194785);
            }
            else
            {
                today_order_gift_money = StringResources.GetString(6321013);
                yestoday_order_gift_money = StringResources.GetString(6194802);
            }
            string str = "";
            // gid goes through GetMoreLikes rather than EscapeSqlValue, and the fragment it
            // returns sits between the query's head and tail before formatting.
            str += this.GetMoreLikes(StringResources.GetString(6321052), model.gid);
            string strw = StringResources.GetString(6321077) + str + StringResources.GetString(6322667);
            // The format fills {0} with uid, {1} with ulevel, {2} with yesterday's name and {3}
            // with today's name.
            strw = string.Format(strw, new object[]
            {
                EscapeSqlValue(model.uid),
                EscapeSqlValue(model.ulevel),
                yestoday_order_gift_money,
                today_order_gift_money
            });
            
            var  ds = SQLHelper.ExecuteDataset(DtHelper.GetWebSQLHelper(model.ugid), strw);
           
            DataTable dt = ds.Tables[0];
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value stays null, and the concatenation then treats it as
        /// empty.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
