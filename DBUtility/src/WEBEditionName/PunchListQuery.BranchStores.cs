/*
 * Reads store counts and pages from DJ_Store joined to DF_Business, plus one list from a
 * resource-held query. Most methods build a filter strFL, optionally add a LIKE condition, and
 * splice it between fixed conditions: Sdel and Checkout not '1', and B.ACenter='1'. Without a
 * parent id strFL is "1=1"; with one it comes from DbHelperSQL.GetSQLFilter on D.Stoid. Counts go
 * through ExecuteScalar and Convert.ToInt32, and lists return a table picked from the result by a
 * constant index. GetBranchBack instead puts parid directly into resource-held SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using DBUtility.WEBEditionName;
using Model;
using System.Net.Mail;
using System.IO;
using System.Web.Caching;
namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取门店数量
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strSql = "";
            string strFL = "";
            if (String.IsNullOrEmpty(parid))
            {
                // "1=1" keeps the text valid when "Where" is followed by " And ..." and no parent
                // filter applies.
                strFL = "1=1";
            }
            else
            {
                // The parent id becomes a condition on D.Stoid; the filter form is selected by the
                // "2" argument.
                strFL = DbHelperSQL.GetSQLFilter("2", parid, "D.Stoid");
            }
            strSql = strSql.ConnectSqlString("Select Count( * ) As StoreCount From DJ_Store As D Inner Join DF_Business As B On D.BID = B.CompanyID Where ", strFL, " And d.Sdel <> '1' and d.Checkout <> '1'  and B.ACenter='1' ");
            return Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteScalar(strSql));
        }

        /// <summary>
        /// 获取门店资料
        /// </summary>
        /// <param name="selType">按编码或门店名称</param>
        /// <param name="nameORcode">要查找的名称或条码</param>
        /// <param name="pagesize">页数量</param>
        /// <param name="page">页索引</param>
        /// <param name="parid">父级</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strSql = "";
            string strFL = "";
            if (String.IsNullOrEmpty(parid))
            {
                strFL = "1=1";
            }
            else
            {
                strFL = DbHelperSQL.GetSQLFilter("2", parid, "D.Stoid");
            }
            if (!String.IsNullOrEmpty(nameORcode))
            {
                // selType matching a resource string puts the LIKE on one column. Any other value,
                // including null, uses the second column.
                if (selType == Holders.StringResources.GetString(22588))
                {
                    strFL = DbHelperSQL.GetSQLLike(strFL, Holders.StringResources.GetString(679713), nameORcode);
                }
                else
                {
                    strFL = DbHelperSQL.GetSQLLike(strFL, Holders.StringResources.GetString(678173), nameORcode);
                }
            }
            // The Limit offset is page plus a constant, so page acts as a row offset and is not
            // multiplied by pagesize. For page 20 and pagesize 10, the offset is 20 plus that
            // constant and at most 10 rows come back.
            strSql = strSql.ConnectSqlString("Select D.Stoid As ID,D.SName As DName,D.Phone As Tel,B.ABCode As Jm,B.ACode As Bh",
                "From DJ_Store As D Inner Join DF_Business As B On D.BID = B.CompanyID ",
                "Where  " + strFL + " and d.Sdel <> '1' And D.Checkout <> '1'  ",
                " and B.ACenter='1' " +

                "Order By D.Sdel Desc, D.Checkout Asc, D.Stoid Asc",
                 "Limit " + (page + Holders.IntConstants.Get(234552)).ToString() + "," + pagesize.ToString() + "");

            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[Holders.IntConstants.Get(234572)];
        }

        /// <summary>
        /// 获取门店数量
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string strFL = "";

            if (String.IsNullOrEmpty(parid))
            {
                strFL = "1=1";
            }
            else
            {
                strFL = DbHelperSQL.GetSQLFilter("2", parid, "D.Stoid");
            }

            if (!String.IsNullOrEmpty(nameORcode))
            {
                // Only two selType values add a LIKE filter here. Any other value counts stores
                // without the name or code filter.
                if (selType == Holders.StringResources.GetString(22588))
                {
                    strFL = DbHelperSQL.GetSQLLike(strFL, Holders.StringResources.GetString(678842), nameORcode);
                }
                else if (selType == Holders.StringResources.GetString(114708))
                {
                    strFL = DbHelperSQL.GetSQLLike(strFL, Holders.StringResources.GetString(678924), nameORcode);
                }
            }
            strSql = strSql.ConnectSqlString("Select Count( * ) As StoreCount", "From DJ_Store As D ", "Inner Join DF_Business As B On D.BID = B.CompanyID", "Where " + strFL + " and d.Sdel <> '1' and d.Checkout <> '1' and B.ACenter='1'  ");

            return Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteScalar(strSql));
        }
        /// <summary>
        /// 获取门店资料
        /// </summary>
        /// <param name="pagesize">页数量</param>
        /// <param name="page">页索引</param>
        /// <param name="parid">父级</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            string strSql = "";

            string dispSql = Holders.StringResources.GetString(680415);

            // The row range runs from page plus a constant up to page + pagesize. For page 0 and
            // pagesize 20, the upper bound is 20.
            strSql = dispSql + parid + Holders.StringResources.GetString(679455) +
                (page + Holders.IntConstants.Get(234600)).ToString() + Holders.StringResources.GetString(610560) +
                (page + pagesize).ToString() + Holders.StringResources.GetString(679512);

            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[Holders.IntConstants.Get(234616)];
        }

        /// <summary>
        /// 获取门店数量
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strSql = "";
            string strFL = "";
            if (String.IsNullOrEmpty(parid))
            {
                strFL = "1=1";
            }
            else
            {
                strFL = DbHelperSQL.GetSQLFilter("2", parid, "D.Stoid");
            }
            // The same parent filter and fixed conditions follow a resource-held prefix, so this
            // count matches GetStoreCountBack's conditions.
            strSql = strSql.ConnectSqlString(Holders.StringResources.GetString(680767), strFL, " And d.Sdel <> '1' and d.Checkout <> '1'  and B.ACenter='1' ");

            return Convert.ToInt32(Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteScalar(strSql));
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strProCoding = string.Empty;
            // aSel picks one of two condition forms. Any other value leaves strProCoding empty,
            // and the base query runs with no added condition.
            if (aSel == Holders.StringResources.GetString(22585))
                strProCoding = strProCoding.ConnectSqlString("and ACODE", aCondition, "''");
            else if (aSel == Holders.StringResources.GetString(22588))
                strProCoding = strProCoding.ConnectSqlString(Holders.StringResources.GetString(681605), aCondition, "''");
            string disppagecmd = Holders.StringResources.GetString(681650) + strProCoding;
            return Holders.DtHelper.GetWebSQLHelper(DBName).Query(disppagecmd).Tables[Holders.IntConstants.Get(234660)];
        }
    }
}
