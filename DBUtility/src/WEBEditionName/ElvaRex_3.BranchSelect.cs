/*
 * Runs paged lists, row counts and a creator lookup against the database named by DBName, building
 * each SQL statement from stored text fragments joined with the caller's filter values and sending
 * it through the web SQL helper. GetBranch and GetBranchCount pick their filters the same way,
 * first by parid and then by nameORcode, so a caller can pair a page with its total. The paged
 * methods bound rows by adding to the page argument, so that argument acts as a row offset rather
 * than a page number.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3:BaseWEBEditionName
    {
        public override int GetStoreCountBack(string parid,string DBName)
        {
            string filters = "";
            filters = filters + StringResources.GetString(679543) + parid + StringResources.GetString(64606);

            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(filters));
        }
        /// <summary>
        /// 取客户&& 供应商
        /// </summary>
        /// <param name="nameORcode">名字或是编号</param>
        /// <param name="pagesize">分页之每页显示行数</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page,string parid,string DBName)
        {
            string filters = "";
            // An empty or null parid selects one fixed filter; otherwise parid is placed between
            // two fragments.
            if (string.IsNullOrEmpty(parid))
            {
                filters = StringResources.GetString(678018);
            }
            else
            {
                filters = StringResources.GetString(678057) + parid + StringResources.GetString(18361);
            }
            // When this test passes, the name filter replaces the parid filter, because filters is
            // assigned, not appended to.
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(164888))
            {
                if (selType == StringResources.GetString(22588))
                {
                    filters = SingleArgFormatter.Format(StringResources.GetString(679713), EscapeSql(nameORcode));

                }
                else
                {
                    filters = SingleArgFormatter.Format(StringResources.GetString(678173), EscapeSql(nameORcode));
                }
            }


            // The array is filled slot by slot and then joined in slot order, so the slot numbers
            // set the order of the SQL pieces.
            string[] sqlarr = new string[IntConstants.Get(164892)];
            sqlarr[IntConstants.Get(164896)] = StringResources.GetString(679800);
            sqlarr[IntConstants.Get(164900)] = filters;
            sqlarr[IntConstants.Get(164904)] = StringResources.GetString(678764);
            // The lower row bound is page plus a fixed amount. The upper bound is page plus
            // pagesize, so page 20 with pagesize 10 gives an upper bound of 30.
            int rowNumber = page + IntConstants.Get(164912);
            sqlarr[IntConstants.Get(164908)] = rowNumber.ToString();
            sqlarr[IntConstants.Get(164916)] = StringResources.GetString(610560);
            rowNumber = page + pagesize;
            sqlarr[IntConstants.Get(164920)] = rowNumber.ToString();
            sqlarr[IntConstants.Get(164924)] = StringResources.GetString(678811);
            // The format arguments are an array whose elements are all null, so any placeholder in
            // the joined text formats as empty text.
            string sql = string.Format(string.Concat(sqlarr), new object[IntConstants.Get(164928)]);
            var ds = DtHelper.GetWebSQLHelper(DBName).Query(sql);

            return ds.Tables[IntConstants.Get(164932)];
        }
        /// <summary>
        ///取客户数量
        /// </summary>
        /// <param name="nameORcode">名字或是编号</param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid,string DBName)
        {
            string countsql = "";
            string filters = "";
            if (string.IsNullOrEmpty(parid))
            {
                filters = StringResources.GetString(678018);
            }
            else
            {
                filters = StringResources.GetString(678057) + parid + StringResources.GetString(18361);
            }
            // This uses the same parid-then-name choice as GetBranch, but with its own fragments.
            // A selType that matches neither branch keeps the parid filter.
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(164936))
            {
                if (selType == StringResources.GetString(22588))
                {
                    filters = StringResources.GetString(678842) + EscapeSql(nameORcode) + StringResources.GetString(1968815);

                }
                else if (selType == StringResources.GetString(114708))
                {
                    filters = StringResources.GetString(678924) + EscapeSql(nameORcode) + StringResources.GetString(678959);
                }
            }
            // The filter is wrapped between a head fragment and a tail fragment to form the count
            // query.
            countsql = countsql + StringResources.GetString(680304) + filters + StringResources.GetString(35630);
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(countsql));
        }
        /// <summary>
        /// 取客户/供应商
        /// </summary>
        /// <param name="pagesize">分页之每页显示行数</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page,string parid,string DBName)
        {
            string[] sqlarr = new string[IntConstants.Get(164940)];
            sqlarr[IntConstants.Get(164944)] = StringResources.GetString(680415);
            // parid goes into the statement exactly as given, between fixed fragments.
            sqlarr[IntConstants.Get(164948)] = parid;
            sqlarr[IntConstants.Get(164952)] = StringResources.GetString(679455);
            // This uses the same row-bound arithmetic as GetBranch: page plus a constant, then
            // page plus pagesize.
            int rowNumber = page + IntConstants.Get(164960);
            sqlarr[IntConstants.Get(164956)] = rowNumber.ToString();
            sqlarr[IntConstants.Get(164964)] = StringResources.GetString(610560);
            rowNumber = page + pagesize;
            sqlarr[IntConstants.Get(164968)] = rowNumber.ToString();
            sqlarr[IntConstants.Get(164972)] = StringResources.GetString(679512);
            string finalsql = string.Concat(sqlarr);
            var ds = DtHelper.GetWebSQLHelper(DBName).Query(finalsql);
            return ds.Tables[IntConstants.Get(164976)];
        }
        /// <summary>
        /// 取客户数量                                   
        /// </summary>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string countsql = "";
            countsql = countsql + StringResources.GetString(680767) + parid + StringResources.GetString(64606);
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(countsql));
        }
        /// <summary>
        /// 取制单人
        /// </summary>
        /// <returns></returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition,string DBName)
        {
            string filters = string.Empty;
            // aSel chooses which fragment frames the condition. Any other value leaves filters
            // empty, so the base query runs with nothing appended.
            if (aSel == StringResources.GetString(22585))
            {
                filters = filters + StringResources.GetString(681560) + EscapeSql(aCondition) + StringResources.GetString(396578);
            }
            else if (aSel == StringResources.GetString(22588))
            {
                filters = filters + StringResources.GetString(681605) + EscapeSql(aCondition) + StringResources.GetString(396578);
            }
            string finalsql = StringResources.GetString(681650) + filters;
            //访问数据库
            var ds = DtHelper.GetWebSQLHelper(DBName).Query(finalsql);
            return ds.Tables[IntConstants.Get(165036)];
        }
    }
}
