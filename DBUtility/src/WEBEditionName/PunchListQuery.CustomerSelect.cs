/*
 * Builds T-SQL text against the V_Address view and runs it through Gandd.SQLReturnDS on the
 * database named by DBName, returning either a DataTable or a single count. Each list query has a
 * count overload with the same filter, so a caller can page with the first and size its pager with
 * the second. Both apply the base condition zt=0 and xp!=1. Customer lookups filter by parid or by
 * a name or code search, the back lookups filter by rid, and the last method fetches at most five
 * records matched on name, login or user code. String inputs go into SQL literals with single
 * quotes doubled.
 */
using Model;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// V4.0实现
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of id, code, customer and fullname ordered by sortid descending; its
        /// filter must stay identical to the count overload below so page totals agree with the
        /// rows shown.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere1 = "";
            // With no parid the query falls back to parid='1'; otherwise the value is quoted with
            // each single quote doubled, so O'Neil becomes 'O''Neil'.
            if (string.IsNullOrEmpty(parid))
            {
                strWhere1 = " and parid='1'";
            }
            else
            {
                strWhere1 = string.Format(" and {1}='{0}'", parid.Replace("'", "''"), "parid");
            }
            // A non-empty search text replaces the parid filter rather than adding to it, so a
            // search spans every parent. Type 1 matches code by substring, types 2 and 4 match
            // fullname by substring, and types 3 and 5 require an exact fullname. Any other type
            // keeps the parid filter.
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType == "1")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "code");
                }
                else if (selType == "2")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "3")
                {
                    strWhere1 = string.Format(" and {1}='{0}'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "4")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "5")
                {
                    strWhere1 = string.Format(" and {1}='{0}'", nameORcode.Replace("'", "''"), "fullname");
                }
            }

            string[] Param = new string[12];
            // row_number numbers the filtered rows by sortid descending so the outer query can cut
            // out a window of them.
            Param[0] = "select id,code,customer,fullname from (select row_number() over(order by sortid desc) as rownum,id,code,customer,fullname from V_Address where (zt=0 and xp!=1) ";
            Param[1] = strWhere1;
            Param[2] = ") t where rownum between ";
            // page is a row offset, not a page number: page=20 and pagesize=10 selects rownum 21
            // through 30.
            Param[3] = Convert.ToString(page + 1);
            Param[4] = " and ";
            Param[5] = Convert.ToString(page + pagesize);

            // Only the first six slots are set; Concat treats the null slots as empty strings.
            string sqltxt = string.Concat(Param);
            return new Gandd().SQLReturnDS(DBName, sqltxt);
        }

        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string strWhere1 = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere1 = " and parid='1'";
            }
            else
            {
                strWhere1 = string.Format(" and {1}='{0}'", parid.Replace("'", "''"), "parid");
            }
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType == "1")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "code");
                }
                else if (selType == "2")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "3")
                {
                    strWhere1 = string.Format(" and {1}='{0}'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "4")
                {
                    strWhere1 = string.Format(" and {1} like '%{0}%'", nameORcode.Replace("'", "''"), "fullname");
                }
                else if (selType == "5")
                {
                    strWhere1 = string.Format(" and {1}='{0}'", nameORcode.Replace("'", "''"), "fullname");
                }
            }

            string sqltxt = string.Format("select count(id) from V_Address where (zt=0 and xp!=1) {0}", strWhere1);
            // The count is read from the first cell of the first row of the returned table.
            return Convert.ToInt32(new Gandd().SQLReturnDS(DBName, sqltxt).Rows[0][0]);
        }

        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // Unlike the customer lookup, this variant filters on rid and takes no search text; an
            // empty parid defaults to '1'.
            if (string.IsNullOrEmpty(parid)) parid = "1";
            string[] Param = new string[12];
            Param[0] = "select id,customer,fullname from (select row_number() over(order by sortid desc) as rownum,id,customer,fullname from V_Address where (zt=0 and xp!=1) and rid='";
            Param[1] = parid.Replace("'", "''");
            Param[2] = "') t where rownum between ";
            Param[3] = Convert.ToString(page + 1);
            Param[4] = " and ";
            Param[5] = Convert.ToString(page + pagesize);

            string sqltxt = string.Concat(Param);
            return new Gandd().SQLReturnDS(DBName, sqltxt);
        }

        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid)) parid = "1";
            // Uses the same base condition and rid filter as the paged overload so the count
            // matches its rows.
            string sqltxt = string.Format("select count(id) from V_Address where {1} and rid='{0}'", parid.Replace("'", "''"), "(zt=0 and xp!=1)");
            return Convert.ToInt32(new Gandd().SQLReturnDS(DBName, sqltxt).Rows[0][0]);
        }

        /// <summary>
        /// 获取员工/联系人
        /// </summary>
        /// <param name="fullname"></param>
        /// <param name="loginname"></param>
        /// <param name="usercode"></param>
        /// <returns></returns>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string strWhere = string.Empty;

            // Each supplied argument passes an equality fragment to StringJoin; empty arguments
            // are skipped, so with none given only 1=1 applies.
            if (string.IsNullOrEmpty(fullname) == false)
            {
                strWhere = strWhere.StringJoin(" and fullname", fullname, "=");
            }
            if (string.IsNullOrEmpty(loginname) == false)
            {
                strWhere = strWhere.StringJoin(" and loginname", loginname, "=");
            }
            if (string.IsNullOrEmpty(usercode) == false)
            {
                strWhere = strWhere.StringJoin(" and usercode", usercode, "=");
            }

            StringBuilder st = new StringBuilder();
            // Append returns the same builder, so strtxt, where and st share one buffer and the
            // two appends form a single statement; 1=1 lets every fragment begin with " and ".
            StringBuilder strtxt = st.Append("select Top 5 id,fullname,zt");
            StringBuilder where = st.Append(string.Format(" from V_Address where 1=1{0}", strWhere));

            // The result holds at most five rows, each with id, fullname and zt.
            return new Gandd().SQLReturnDS(DBName, st.ToString());
        }
    }
}
