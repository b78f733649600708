/*
 * Reads Promo_Type rows for a caller-given list of 编号 values and fills three placeholder columns
 * per row from a second lookup on 促销方式档案优先级, with BuildInList turning the value list into the SQL
 * IN list. Two report methods work on 瑞丽B端用户活动记录 rows with a fixed 主题 and 样式: one returns a single
 * summary row, and the other counts distinct 专柜 into count and returns one page grouped by 专柜.
 * GetEmployeeSelect lists staff in three fixed 柜组 values. Every query runs through SqlHelper.Query
 * on the database name LoginUser.LoginBaseInfoDBName derives from DBName.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {

        public override DataTable GetPromoPtype(string billnumberid, string DBName)
        {

            // The three empty-string columns are placeholders that the loop below fills for each
            // row, so they exist even when no lookup rows are found.
            DataTable dt = SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), "select 编号,名字,默认促销,'' as 默认方式,是否启用,'' as 促销方式,'' as 版本 from Promo_Type where 编号 in(" + BuildInList(billnumberid) + ")" + " Order By 编号 ASC").Tables[0];

            foreach (DataRow dr in dt.Rows)
            {

                // This runs one extra query per Promo_Type row, and the 编号 value has its quotes
                // doubled before it goes into the literal.
                DataTable dtSelect = SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), "Select 键,名字,排序码 From 促销方式档案优先级 Where 种类=1 And 上级编号='" + dr["编号"].ToString().Replace("'", "''") + "'").Tables[0];

                string strPaiXuMa = "";

                if (dtSelect.Rows.Count > 0)
                {
                    // This builds 促销方式 as bracketed 键=名字:排序码 items joined by commas and closed
                    // with a semicolon: lookup rows (1,A,10) and (2,B,20) give
                    // "[1=A:10],[2=B:20];". With no lookup rows the string stays empty, with no
                    // semicolon.
                    for (int i = 0; i < dtSelect.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            string[] omgns = { strPaiXuMa, "[", dtSelect.Rows[i]["键"].ToString(), "=", dtSelect.Rows[i]["名字"].ToString(), ":", dtSelect.Rows[i]["排序码"].ToString(), "]" };
                            strPaiXuMa = string.Concat(omgns);
                        }
                        else
                        {
                            string[] ncmpb = { strPaiXuMa, ",[", dtSelect.Rows[i]["键"].ToString(), "=", dtSelect.Rows[i]["名字"].ToString(), ":", dtSelect.Rows[i]["排序码"].ToString(), "]" };
                            strPaiXuMa = string.Concat(ncmpb);
                        }

                        if (i == dtSelect.Rows.Count - 1)
                        {
                            strPaiXuMa = strPaiXuMa + ";";
                        }

                        // If several lookup rows share the default key, the last one wins; if none
                        // match, 默认方式 keeps its empty placeholder.
                        if (dtSelect.Rows[i]["键"].ToString() == dr["默认促销"].ToString())
                        {
                            string[] defaults = { dtSelect.Rows[i]["键"].ToString(), ",", dtSelect.Rows[i]["名字"].ToString(), ",", dtSelect.Rows[i]["排序码"].ToString() };
                            dr["默认方式"] = string.Concat(defaults);
                        }
                    }
                }
                // The value becomes true only when the stored text is exactly "1". Spaces are then
                // stripped from the whole 促销方式 string, names included.
                dr["是否启用"] = dr["是否启用"].ToString() == "1";
                dr["促销方式"] = strPaiXuMa.Replace(" ", "");
                dr["版本"] = this.ToString();
            }
            return dt;
        }

        /// <summary>
        /// The input is split on commas before quotes are examined, so a comma inside a quoted
        /// value cuts it in two. Unquoted items that parse as invariant decimals, with an optional
        /// sign and point, stay bare; all others become quoted literals with backslashes and quotes
        /// doubled. Example: "1, 'a''b', x" gives "1,'a''b','x'", and null input gives a single ''.
        /// </summary>
        private static string BuildInList(string values)
        {
            string[] items = (values ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                bool quoted = item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'");
                if (quoted)
                {
                    // A quoted item is unwrapped and its doubled quotes undone, then re-escaped
                    // below, so '5' stays a string literal rather than a number.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                decimal number;
                if (!quoted && item.Length > 0 && decimal.TryParse(item, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                {
                    items[i] = item;
                }
                else
                {
                    items[i] = "'" + item.Replace("\\", "\\\\").Replace("'", "''") + "'";
                }
            }
            return string.Join(",", items);
        }

        public override DataTable GetExchangePrizeReportSummary(Query_SaleGiftExchangeGiveBackReport sgb, string DBName)
        {
            string strPaiXuMa1 = "";

            // The date filter applies only when both ends are given, with the begin inclusive and
            // the end exclusive. If either is missing, the totals are not filtered by date.
            if (!string.IsNullOrEmpty(sgb.BeginDate) && !string.IsNullOrEmpty(sgb.EndDate))
            {
                string[] napcs = { strPaiXuMa1, " and 录入时间>='", sgb.BeginDate.Replace("'", "''"), "' and 录入时间<'", sgb.EndDate.Replace("'", "''"), "'" };
                strPaiXuMa1 = string.Concat(napcs);
            }

            return SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), "select count(distinct(单号)) as 会员数,sum(数量) as 数量,sum(剩余可兑次数) as 剩余可兑次数 from 瑞丽B端用户活动记录 where 主题='购物赠礼' and 样式='兑换记录'" + strPaiXuMa1).Tables[0];
        }

        public override DataTable GetExchangePrizeReport(Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName)
        {
            string strPaiXuMa1 = "";

            if (!string.IsNullOrEmpty(sgb.BeginDate) && !string.IsNullOrEmpty(sgb.EndDate))
            {
                string[] nccmjs = { strPaiXuMa1, " and a.录入时间>='", sgb.BeginDate.Replace("'", "''"), "' and 录入时间<'", sgb.EndDate.Replace("'", "''"), "'" };
                strPaiXuMa1 = string.Concat(nccmjs);
            }

            if (!string.IsNullOrEmpty(sgb.PageCheckString))
            {
                strPaiXuMa1 = string.Concat(strPaiXuMa1, " and b.专柜='", sgb.PageCheckString.Replace("'", "''"), "'");
            }

            // count is the number of distinct 专柜 under the same filters, which equals the number
            // of groups the page query can return.
            count = SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), "select distinct b.专柜" +
                  " from 瑞丽B端用户活动记录 a" +
                  " inner join 瑞丽专柜档案 b on a.卡号=b.卡号 and a.单位编号=b.单位编号" +
                  " where (a.主题='购物赠礼' and a.样式='兑换记录')" + strPaiXuMa1).Tables[0].Rows.Count;

            // Paging uses a 1-based page: page 3 with pageSize 20 gives LIMIT 40,20, which skips
            // the first 40 groups in 专柜 order.
            return SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), string.Format("select 专柜,count(distinct(单号)) as 会员数,sum(数量) as 数量,sum(剩余可兑次数) as 剩余可兑次数,max(最后一次兑取时间) as 最后一次兑取时间,当前兑取奖品  from (" +
                  " select b.专柜,a.ID,a.单号,a.数量,a.当前兑取奖品,a.剩余可兑次数,a.最后一次兑取时间" +
                  " from 瑞丽B端用户活动记录 a" +
                  " inner join 瑞丽专柜档案 b on a.卡号=b.卡号 and a.单位编号=b.单位编号" +
                  " where (a.主题='购物赠礼' and a.样式='兑换记录'){0}" +
                  ") as tab1" +
                  " group by 专柜" +
                  " ORDER BY 专柜 ASC LIMIT {1},{2}", strPaiXuMa1, (page - 1) * pageSize, pageSize)).Tables[0];
        }

        public override DataTable GetEmployeeSelect(string DBName)
        {
            DataTable dtEmployee = SqlHelper.Query(LoginUser.LoginBaseInfoDBName(DBName), "Select 员工代码,员工姓名 From 部门职员表 Where 部门职员表.柜组 In ('3','4','6')").Tables[0];

            return dtEmployee;
        }

    }
}
