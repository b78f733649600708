/*
 * Builds SQL text for three read-only listings: paged memos, paged customer notes, and an unpaged
 * check-table report joined to its material lines. Each method gathers optional filters into a
 * WHERE fragment, doubling single quotes in every string value it embeds, then runs the query
 * through DbHelperSQL against the database named by DBName. The two paged methods run a count
 * query and a page query over the same filter, and return the total through the ref count
 * parameter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DBUtility;
using System.Data.Common;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// WEB个性化业务类库
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override DataTable GetMemoList(int page, int pagesize, ref int count, string begindate, string enddate, string userid, string fullname, string state, string typeid, string DBName)
        {
            // Each filter appends an " AND ..." clause, so the fragment can follow "where 1=1"
            // directly; the range test is added only when both dates are given.
            string strwhere = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strwhere = string.Format("{0} AND daterange BETWEEN '{1}' AND '{2}'", strwhere, begindate.Replace("'", "''"), enddate.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(userid))
                strwhere = string.Format("{0} AND userid = '{1}'", strwhere, userid.Replace("'", "''"));
            if (!string.IsNullOrEmpty(fullname))
                strwhere = string.Format("{0} AND sendname like N'{1}'", strwhere, fullname.Replace("'", "''"));
            if (!string.IsNullOrEmpty(state))
            {
                // State "1" keeps memos that are received or sent; any other non-empty value keeps
                // memos that are neither.
                if (state == "1")
                    strwhere = string.Format("{0}{1}", strwhere, " and (isreced=1 or issend=1)");
                else
                    strwhere = string.Format("{0}{1}", strwhere, " and isreced=0 and issend=0");
            }
            if (!string.IsNullOrEmpty(typeid))
                strwhere = string.Format("{0} AND TYPEID = '{1}'", strwhere, typeid.Replace("'", "''"));

            // The count uses the same filter as the page query, so the total matches the rows
            // being paged.
            count = (int)Maticsoft.DBUtility.DbHelperSQL.GetCount(DBName, string.Format("{0} where 1=1 {1}", "view_Memo", strwhere));
            // ROW_NUMBER orders rows by orderid, then newest daterange first; page 3 with pagesize
            // 20 selects rowNum 41 to 60.
            return Maticsoft.DBUtility.DbHelperSQL.QueryTable(DBName, string.Format("{3} FROM (SELECT a.*, ROW_NUMBER() OVER ( ORDER BY orderid, daterange DESC ) AS rowNum from  {0} a Where 1=1 {1} ) t Where t.rowNum BETWEEN (({2}-1)*{4}+1) AND {2}*{4}", "view_Memo", strwhere, page, "SELECT *", pagesize));
        }

        public override DataTable GetCusNoteList(int page, int pagesize, ref int count, string customerid,string DBName)
        {
            // A null customerid becomes an empty string, so the query matches notes whose customer
            // id is empty.
            count =(int)Maticsoft.DBUtility.DbHelperSQL.GetCount(DBName, string.Format("{0} t WHERE t.ctm_customerid='{1}'", "view_CusNote", (customerid ?? "").Replace("'", "''")));
            // Notes are numbered newest first, and page and pagesize bound rowNum the same way as
            // in the memo list.
            return Maticsoft.DBUtility.DbHelperSQL.QueryTable(DBName, string.Format("{3} FROM (SELECT *, ROW_NUMBER() OVER ( ORDER BY daterange DESC ) AS rowNum from  {0} WHERE ctm_customerid='{2}' ) t WHERE t.rowNum BETWEEN (({4}-1)*{1}+1) AND {4}*{1}", "view_CusNote", pagesize, (customerid ?? "").Replace("'", "''"), "SELECT *", page));
        }

        /// <summary>
        /// 审核列表
        /// </summary>
        public override System.Data.DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName)
        {
            // The date test is always present and compares daterange's yyyy-mm-dd text with Date
            // as strings, so Date must use that form for the ordering to hold.
            string strwhere = string.Format("CONVERT(varchar(10),daterange,120) >= '{0}'", (Date ?? "").Replace("'", "''"));
            
            if (!string.IsNullOrEmpty(userID))
            {
                strwhere +=string.Format(@" AND userid='{0}'", userID.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(ktypeID))
            {
                // ktypeID matches as a prefix, returning every ktypeid that starts with that code.
                strwhere += string.Format(@" AND ktypeid like '{0}%'", ktypeID.Replace("'", "''"));
            }

            // Each check-table row repeats once per material line with the same typeid, and
            // material and unit are left-joined so lines without them still appear. Quantity is
            // rounded to the configured number of decimal places. Because strwhere is never empty,
            // "AND " is always prefixed.
            string strSQL = string.Format("SELECT {1},column_name,MAT_NAME 配件名称,MAT_NUMBER 配件编码,MAT_SPEC 配件规格,CONVERT(decimal(18,{2}),MAT_QTY) 配件数量,COST 成本单价,MAT_PRICE 配件单价,"+
            @"MAT_DISTAMOUNT 配件总额,MAT_DISPRICE 配件折扣金额,uni_name 单位 FROM {0} t,checktable_material t1 "+
            @"left join material t2 on t1.mat_matid=t2.matid "+
            @"left join unit t3 on t2.unitid=t3.uniid "+
            @"WHERE t.typeid=t1.typeid {3}", "view_CheckTable", "t.*", Maticsoft.BLL.SystemParams.DecimalPointQTY, string.IsNullOrEmpty(strwhere) ? "" : "AND " + strwhere);
            return Maticsoft.DBUtility.DbHelperSQL.QueryTable(DBName, strSQL);
        }
    }
}
