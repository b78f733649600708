/*
 * Produces stock and sales totals, the online-shop notice text and a paged list of member cards,
 * all against the top-level connection string for the account. GetStockARTotalReport builds column
 * expressions with GetTotalSql for several type lists and runs three queries in turn. It copies
 * values from the second and third results into extra string columns of the first, so the returned
 * table combines all three. GetTimes reads one remark and falls back to a fixed greeting.
 * GetVipCard builds LIKE filters from the card code, name and phone and lets
 * SqlHelper.GetDataTable page the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            // An empty stypeid falls back to 114, so the business-type condition below is always
            // built.
            if (string.IsNullOrEmpty(stypeid))
            {
                stypeid = "114";
            }

            string currenttotalsql = "";
            string retailtotalsql = "";
            string actualtotalsql = "";
            string actualRetailDisountsql = "";
            string wholesaletotalsql = "";
            // Each GetTotalSql call gets a comma-separated list of type numbers and an extra
            // argument, and all five get the same login.
            currenttotalsql = GetTotalSql(DbName, "1,44,4,2,5,9", "", Loginid);
            actualRetailDisountsql = GetTotalSql(DbName, "1,44,4,2,5,9", "137", Loginid);
            retailtotalsql = GetTotalSql(DbName, "1,44,2,10", "StypeID", Loginid);
            actualtotalsql = GetTotalSql(DbName, "1,2,44", "O", Loginid);
            wholesaletotalsql = GetTotalSql(DbName, "4,5,9", "", Loginid);

            DataTable show = new DataTable();
            string sql = "";
            string sql1 = "";
            string sql2 = "";
            sql1 = sql1 + GetConditionSql("StypeID", stypeid);
            sql2 = sql2 + GetConditionSql("KTypeID", KTypeID_);

            // The pieces are joined with no separators, so each expression must bring its own
            // alias and comma for the closing Flag column to parse. The joined sql1 and sql2
            // conditions then fill {0}.
            string[] PD = new String[]
                    { 
                        "select ", 
                                actualRetailDisountsql,
                                currenttotalsql,
                                retailtotalsql,
                                "'SingleData' as Flag"
                    };
            sql = string.Format(string.Concat(PD), sql1 + sql2);
            // Only the first table of the dataset is used.
            show = SqlHelper.ExecuteDataset(ConnectionFactory.Create().ReturnTopConnString(DbName), sql.ToString()).Tables[0];
            // remark is created when absent so the value from the second query has a column to
            // land in.
            if (!show.Columns.Contains("remark"))
            {
                show.Columns.Add("remark", typeof(string));
            }

            string[] PD2 = new String[]
                    {
                        "select ",
                                actualtotalsql, " as actualtotal,",
                                retailtotalsql.Replace("StypeID", ""), " as retailtotal"
                    };
            // The text StypeID is removed from both the condition and the retail expression before
            // this second query runs. The first cell of its first row becomes remark in every row
            // of show.
            sql = string.Format(string.Concat(PD2), sql1.Replace("StypeID", ""));
            DataTable actual = SqlHelper.ExecuteDataset(ConnectionFactory.Create().ReturnTopConnString(DbName), sql.ToString()).Tables[0];
            DataTable wholesale;
            // When the second query returns no rows, remark stays DBNull in every row.
            if (actual.Rows.Count > 0)
            {
                foreach (DataRow dr in show.Rows)
                {
                    dr["remark"] = actual.Rows[0][0].ToString();
                }
            }

            // Both columns are created as strings before the third query fills them. Columns that
            // already exist keep their type.
            if (!show.Columns.Contains("wholesaletotal"))
            {
                show.Columns.Add("wholesaletotal", typeof(string));
            }
            if (!show.Columns.Contains("retailtotal"))
            {
                show.Columns.Add("retailtotal", typeof(string));
            }

            string[] PD3 = new String[]
                    {
                        "select ",
                                wholesaletotalsql, " as wholesaletotal,",
                                retailtotalsql.Replace("and StypeID in (100,101)", ""), " as retailtotal"
                    };
            // string.Format is called with no arguments, so the joined text must contain no
            // placeholders. The retail expression here has its fixed StypeID condition removed.
            sql = string.Format(string.Concat(PD3));
            wholesale = SqlHelper.ExecuteDataset(ConnectionFactory.Create().ReturnTopConnString(DbName), sql.ToString()).Tables[0];
            // The first row's values overwrite both columns in every row of show, including any
            // retailtotal the first query returned.
            if (wholesale.Rows.Count > 0)
            {
                foreach (DataRow dr in show.Rows)
                {
                    dr["wholesaletotal"] = wholesale.Rows[0]["wholesaletotal"].ToString();
                    dr["retailtotal"] = wholesale.Rows[0]["retailtotal"].ToString();
                }
            }

            return show;
        }

        /// <summary>
        /// 获取网店温馨贴
        /// </summary>
        public override String GetTimes(string DbName)
        {
            // Reads the remark of the NeedMatters row with ID 1; an empty result returns the fixed
            // welcome text.
            string msg = SqlHelper.GetValue(ConnectionFactory.Create().ReturnTopConnString(DbName), "select remark from NeedMatters where ID=1", 0);
            if (msg.Length == 0)
            {
                return "欢迎光临…";
            }
            return msg;
        }

        /// <summary>
        /// 会员卡查询
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone,
                                   string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT, ref int count,
                                   int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string wheresql = string.Empty;
            // Each filter is added only when its trimmed input is non-empty, and single quotes are
            // doubled before the value goes into the LIKE text.
            if (VipCardCode.Trim().Length > 0)
            {
                string code = VipCardCode.Replace("'", "''");
                // A card matches when its code contains the input or when its serial is in the
                // stock rows whose telephone contains it. The same escaped value is used in both
                // places.
                wheresql = string.Concat(new string[]{
                    wheresql,
                    " AND (VipCardCode LIKE '%", code, "%' or  VipCardSN IN( SELECT MobileCardSN From MobileCardStock where MTel like '%", code,
                    "%'))"});
            }
            if (VipCardName.Trim().Length > 0)
            {
                wheresql = wheresql + " AND VipCardName LIKE '%" + VipCardName.Replace("'", "''") + "%'";
            }
            if (VipCardPhone.Trim().Length > 0)
            {
                wheresql = wheresql + " AND VipCardPhone LIKE '%" + VipCardPhone.Replace("'", "''") + "%'";
            }
            sql.Append("select *");
            sql.Append(" from VipCard ");
            sql.Append(" where 1=1 " + wheresql);
            // Paging is requested through the parameter dictionary, using the caller's page index
            // and page size.
            Dictionary<string, object> SQLParams = new Dictionary<string, object>();
            SQLParams["use_paging"] = true;
            SQLParams["page_index"] = pageIndex;
            SQLParams["page_size"] = pageSize;
            return SqlHelper.GetDataTable(ConnectionFactory.Create().ReturnTopConnString(DbName), sql.ToString(), dt, SQLParams);
        }

    }
}
