/*
 * Reads chart rows from GS_GRAPHSTATE filtered by form type, a period stamp and a type id, and
 * reads one template column to test the account set's layout. Each image method builds the same
 * query shape. The period is DateTime.Now formatted as a four-digit year, or as year and month
 * when the choice value is "2", and the id is quoted by QuoteSqlText. Because the stamp comes from
 * the current clock, the same call can return different rows after a month or year boundary.
 * GetPhotoDetailDataUrl chooses the form type from pagetype, and isHighModle compares one template
 * title with a constant.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3:BaseWEBEditionName
    {
        /// <summary>
        /// Any choosetype other than "2", including null, gives the four-digit year stamp. This
        /// query has no ORDER BY, unlike the three methods below.
        /// </summary>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {

            string tt = "";
            if ("2".Equals(choosetype))
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
            }
            else
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
            }

            // The period stamp is placed without quotes, so GS_CHOSETYPE is compared with a
            // number. The id goes through QuoteSqlText, which adds its own quotes, so GS_Typ is
            // compared as text.
            string[] data = new string[]{"select GS_ID,GS_FORMNAME,GS_FORMTYPEID,GS_Url from [GS_GRAPHSTATE] where   GS_FORMTYPEID='", 
                                         "客户", "' and  GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(BTYPEID)};
            string Sql = string.Concat(data);
            return DbHelperSQL.Query(Sql, DbName).Tables[0];

        }

        /// <summary>
        /// Same query shape as GetImageByCusDETAIL, with form type "人员" and rows ordered by GS_ID
        /// ascending.
        /// </summary>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {

            string tt = "";
            if ("2".Equals(choosetype))
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
            }
            else
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
            }
            string[] data = new string[]{" select GS_ID,GS_FORMNAME,GS_FORMTYPEID,GS_Url from [GS_GRAPHSTATE] where   GS_FORMTYPEID='", 
                                         "人员", "' and  GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(ETYPEID), " Order by GS_ID asc"};
            string Sql = string.Concat(data);
            return DbHelperSQL.Query(Sql, DbName).Tables[0];

        }

        /// <summary>
        /// Builds the same query as GetImageByEmpDetail, with TYPEID as the GS_Typ value.
        /// </summary>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {

            string tt = "";
            if ("2".Equals(choosetype))
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
            }
            else
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
            }
            string[] data = new string[]{" select GS_ID,GS_FORMNAME,GS_FORMTYPEID,GS_Url from [GS_GRAPHSTATE] where   GS_FORMTYPEID='", 
                                         "人员", "' and  GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(TYPEID), " Order by GS_ID asc"};
            string Sql = string.Concat(data);
            return DbHelperSQL.Query(Sql, DbName).Tables[0];

        }
        /// <summary>
        /// Date is not parsed. It is quoted as text and compared with GS_Typ, while the period
        /// stamp still comes from the current clock.
        /// </summary>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
           
            string tt = "";
            if ("2".Equals(choosetype))
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
            }
            else
            {
                tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
            }
            string[] data = new string[]{" select GS_ID,GS_FORMNAME,GS_FORMTYPEID,GS_Url from [GS_GRAPHSTATE] where   GS_FORMTYPEID='", 
                                         "人员", "' and  GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(Date), " Order by GS_ID asc"};
            string Sql = string.Concat(data);
            return DbHelperSQL.Query(Sql, DbName).Tables[0];
        
        }




        /// <summary>
        /// "客户" selects form type "客户", "销售员" and "经办人" both select "人员", and "日期" selects "日期".
        /// For any other pagetype, sql stays empty. These queries put GS_Url first and leave out
        /// GS_ID.
        /// </summary>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {

            string sql = string.Empty;
            if ("客户".Equals(pagetype))
                {
                    string tt = "";
                    if ("2".Equals(dateType))
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
                    }
                    else
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
                    }
                    
                    string[] dfd = new string[]{"Select GS_Url,GS_FORMNAME,GS_FORMTYPEID from [GS_GRAPHSTATE] where GS_FORMTYPEID='", 
                                                "客户", "' and GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(id)};
                    sql = string.Concat(dfd);
                }
                else if ("销售员".Equals(pagetype))
                {
                    string tt = "";
                    if ("2".Equals(dateType))
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
                    }
                    else
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
                    }
                    string[] dz = new string[]{"Select GS_Url,GS_FORMNAME,GS_FORMTYPEID from [GS_GRAPHSTATE] where GS_FORMTYPEID='", 
                                               "人员", "' and GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(id)};
                    sql = string.Concat(dz);
                }
                else if ("经办人".Equals(pagetype))
                {
                    string tt = "";
                    if ("2".Equals(dateType))
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
                    }
                    else
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
                    }
                    string[] fzy = new string[]{"Select GS_Url,GS_FORMNAME,GS_FORMTYPEID from [GS_GRAPHSTATE] where GS_FORMTYPEID='", 
                                                "人员", "' and GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(id)};
                    sql = string.Concat(fzy);
                }
                else if ("日期".Equals(pagetype))
                {
                    string tt = "";
                    if ("2".Equals(dateType))
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyyMM");
                    }
                    else
                    {
                        tt = Convert.ToDateTime(DateTime.Now).ToString("yyyy");
                    }
                    string[] gar = new string[]{"Select GS_Url,GS_FORMNAME,GS_FORMTYPEID from [GS_GRAPHSTATE] where GS_FORMTYPEID='", 
                                               "日期", "' and GS_CHOSETYPE=", tt, " and GS_Typ=", QuoteSqlText(id)};
                    sql = string.Concat(gar);
                }
                return DbHelperSQL.Query(sql, DbName).Tables[0];
        }

        /// <summary>
        /// Doubles single quotes and wraps the result in quotes, so ab'c becomes 'ab''c' and null
        /// becomes ''.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Only the first returned row is checked. The query has no ORDER BY, so when both template
        /// ids exist, which one is read is left to the server.
        /// </summary>
        public override bool isHighModle(string DbName)
        {
            string sql = "select temp.V001_SHOWTITLE_1 from dbo.[T_MD_TEMPLATE_WBB_COLDEFINE] as temp where temp.V001ID_WBB= '20150801114115' or temp.V001ID_WBB='20150319160404'";
            DataTable dt = DbHelperSQL.Query(sql, DbName).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // string.Equals here is ordinal and case-sensitive. A DBNull title converts to an
                // empty string and gives false.
                if ((dt.Rows[0]["V001_SHOWTITLE_1"].ToString()).Equals(EditionType.FRAMEWORK_FORMATTYPE_HIGH_BI))
                    return true;
                else
                    return false;

            }
            else
                return false;
        }
    }
}
