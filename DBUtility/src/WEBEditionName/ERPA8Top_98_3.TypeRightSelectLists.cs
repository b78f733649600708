/*
 * Serves paged, keyword-filtered lists of rows from four category tables (PTYPE, BTYPE, KTYPE and
 * STYPE), each returned as a DataTable with fixed column aliases. Every method takes the same
 * path: build a WHERE clause from the filter, open a DbContext for the named database, and
 * optionally narrow rows through Web_Sys_ZXBMINFO. It then counts the matches into Total and
 * fetches one page numbered by FID. The count and the page share one WHERE clause and one
 * parameter object, so Total describes the same row set the page is cut from.
 */
using System.Linq;
using Dapper;
using System.Data;
using Model;
using DBUtility;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 树形表
    /// ERPA8的Top80到100的桌面，或者利用桌面实现的功能
    /// </summary>   
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取产品类别,'层号'
        /// </summary>
        /// <returns>treeViewData</returns>
        public DataTable GetPtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            //sql语句整理
            string sqlmain = "";

            #region 按照条件过滤部分
            // With a keyword, FCODE or FNAME must contain it anywhere, because @name is wrapped in
            // % on both sides; for example, Filter "AB" matches "XABY".
            if (!string.IsNullOrEmpty(data.Filter))//关键字输入情况
            {
                sqlmain += " where (fi.FCODE like @name or fi.FNAME like @name)";
            }
            else
            {
                // The always-true clause gives the permission step a WHERE to append " and ..."
                // to, whether or not a keyword was given.
                sqlmain += " where 1=1";
            }
            #endregion

            using (DbContext cn = GetDbContext(DBName))
            {
                // A null or empty ZXBMID is sent as an empty string. The name value is built even
                // without a keyword, but then it goes unused because no @name appears in the SQL.
                var param = new { ZXBMID = !string.IsNullOrEmpty(data.ZXBMID) ? data.ZXBMID : "", name = "%" + data.Filter + "%", ZXBMLINKID = data.ZXBMLINKID };

                #region 用户权限控制
                if (data.IsLimit)
                {
                    // If any row in Web_Sys_ZXBMINFO has this ZXBMID as its PZXBMID, the method
                    // stops with an empty table. Total is then not assigned and keeps the value
                    // the caller passed in.
                    if (cn.ExecuteSingle<int>(0, string.Format("SELECT count(1) FROM Web_Sys_ZXBMINFO WHERE PZXBMID=@ZXBMID"), param, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    // Otherwise, only rows whose FID is listed as a LinkID for this ZXBMID and
                    // ZXBMLINKID pair are kept.
                    sqlmain += " and fi.FID in (select LinkID from Web_Sys_ZXBMINFO where ZXBMID=@ZXBMID and ZXBMLINKID=@ZXBMLINKID)";
                }
                #endregion

                #region sql语句整理
                string sqlcount = "select count(1) from dbo.PTYPE fi " + sqlmain;
                // Total counts all matching rows, not just the page, so the caller can work out
                // the number of pages.
                Total = cn.ExecuteSingle<int>(0, sqlcount, param, null, null, CommandType.Text);

                // ROW_NUMBER orders rows by FID, the inner filter skips (PageIndex - 1) * PageSize
                // of them, and TOP keeps PageSize; with PageIndex 3 and PageSize 20 that is rowno
                // 41 to 60. isleaf is '20' when Flayer is numeric and equals 1, '15' when it is
                // numeric and anything else, and '1' when it is not numeric. isstop and num are
                // constant zeros.
                string sqlpage = string.Format(@"
Select top {1} * from 
(
SELECT ROW_NUMBER() OVER (ORDER BY fi.FID ) AS rowno, fi.FID id,fi.FCODE code,fi.FNAME name,fi.Fremark remark,fi.Flayer dengji,(case ISNUMERIC(fi.Flayer) when 1 then case when Flayer=1 then '20' else '15' end else '1' end)   isleaf,fi.FPARENTID PARENTID,cast(0 as tinyint)  isstop 
,cast(0 as decimal) num
FROM dbo.PTYPE fi {0}
) iii
where rowno > {2}
order by rowno
                ", sqlmain, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                #endregion

                // The rowno column comes back along with the aliased columns, and the context is
                // disposed when the using block ends.
                return cn.ExecuteDataTable(sqlpage, param, null, null, CommandType.Text);
            }
        }

        /// <summary>
        /// 获取往来单位类别,'往来单位类别'
        /// </summary>
        /// <returns>treeViewData</returns>
        public DataTable GetBtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            //sql语句整理
            string sqlmain = "";

            #region 按照条件过滤部分
            if (!string.IsNullOrEmpty(data.Filter))//关键字输入情况
            {
                // Unlike the other three lists, the keyword here is also matched against Fremark.
                sqlmain += " where (fi.FCODE like @name or fi.FNAME like @name or fi.Fremark like @name)";
            }
            else
            {
                sqlmain += " where 1=1";
            }
            #endregion

            using (DbContext cn = GetDbContext(DBName))
            {
                var param = new { ZXBMID = !string.IsNullOrEmpty(data.ZXBMID) ? data.ZXBMID : "", name = "%" + data.Filter + "%", ZXBMLINKID = data.ZXBMLINKID };

                #region 用户权限控制
                if (data.IsLimit)
                {
                    // This is the same check as in the other lists: a ZXBMID that is the parent of
                    // other entries yields an empty table and leaves Total untouched.
                    if (cn.ExecuteSingle<int>(0, string.Format("SELECT count(1) FROM Web_Sys_ZXBMINFO WHERE PZXBMID=@ZXBMID"), param, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    sqlmain += " and fi.FID in (select LinkID from Web_Sys_ZXBMINFO where ZXBMID=@ZXBMID and ZXBMLINKID=@ZXBMLINKID)";
                }
                #endregion

                #region sql语句整理
                // Counts BTYPE rows under the same clause that the page query below uses.
                string sqlcount = "select count(1) from dbo.BTYPE fi " + sqlmain;
                Total = cn.ExecuteSingle<int>(0, sqlcount, param, null, null, CommandType.Text);

                // Same paging and column layout as the PTYPE list, read from BTYPE.
                string sqlpage = string.Format(@"
Select top {1} * from 
(
SELECT ROW_NUMBER() OVER (ORDER BY fi.FID ) AS rowno, fi.FID id,fi.FCODE code,fi.FNAME name,fi.Fremark remark,fi.Flayer dengji,(case ISNUMERIC(fi.Flayer) when 1 then case when Flayer=1 then '20' else '15' end else '1' end)   isleaf,fi.FPARENTID PARENTID,cast(0 as tinyint)  isstop 
,cast(0 as decimal) num
FROM dbo.BTYPE fi {0}
) iii
where rowno > {2}
order by rowno
                ", sqlmain, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                #endregion

                return cn.ExecuteDataTable(sqlpage, param, null, null, CommandType.Text);
            }
        }

        /// <summary>
        /// 获取客户类别,'客户类别'
        /// </summary>
        /// <returns>treeViewData</returns>
        public DataTable GetKtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            //sql语句整理
            string sqlmain = "";

            #region 按照条件过滤部分
            if (!string.IsNullOrEmpty(data.Filter))//关键字输入情况
            {
                // Keyword matching covers FCODE and FNAME only.
                sqlmain += " where (fi.FCODE like @name or fi.FNAME like @name)";
            }
            else
            {
                sqlmain += " where 1=1";
            }
            #endregion

            using (DbContext cn = GetDbContext(DBName))
            {
                var param = new { ZXBMID = !string.IsNullOrEmpty(data.ZXBMID) ? data.ZXBMID : "", name = "%" + data.Filter + "%", ZXBMLINKID = data.ZXBMLINKID };

                #region 用户权限控制
                if (data.IsLimit)
                {
                    // A ZXBMID with child entries returns an empty table before any count is run.
                    if (cn.ExecuteSingle<int>(0, string.Format("SELECT count(1) FROM Web_Sys_ZXBMINFO WHERE PZXBMID=@ZXBMID"), param, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    sqlmain += " and fi.FID in (select LinkID from Web_Sys_ZXBMINFO where ZXBMID=@ZXBMID and ZXBMLINKID=@ZXBMLINKID)";
                }
                #endregion

                #region sql语句整理
                // Counts KTYPE rows under the filter and permission clause built above.
                string sqlcount = "select count(1) from dbo.KTYPE fi " + sqlmain;
                Total = cn.ExecuteSingle<int>(0, sqlcount, param, null, null, CommandType.Text);

                // With PageIndex 1 the offset is 0, so rowno > 0 returns the first PageSize rows.
                string sqlpage = string.Format(@"
Select top {1} * from 
(
SELECT ROW_NUMBER() OVER (ORDER BY fi.FID ) AS rowno, fi.FID id,fi.FCODE code,fi.FNAME name,fi.Fremark remark,fi.Flayer dengji,(case ISNUMERIC(fi.Flayer) when 1 then case when Flayer=1 then '20' else '15' end else '1' end)   isleaf,fi.FPARENTID PARENTID,cast(0 as tinyint)  isstop 
,cast(0 as decimal) num
FROM dbo.KTYPE fi {0}
) iii
where rowno > {2}
order by rowno
                ", sqlmain, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                #endregion

                return cn.ExecuteDataTable(sqlpage, param, null, null, CommandType.Text);
            }
        }

        /// <summary>
        /// 获取销售类别,'销售类别'
        /// </summary>
        /// <returns>treeViewData</returns>
        public DataTable GetStypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            //sql语句整理
            string sqlmain = "";

            #region 按照条件过滤部分
            if (!string.IsNullOrEmpty(data.Filter))//关键字输入情况
            {
                // Keyword matching covers FCODE and FNAME only, as in the PTYPE and KTYPE lists.
                sqlmain += " where (fi.FCODE like @name or fi.FNAME like @name)";
            }
            else
            {
                sqlmain += " where 1=1";
            }
            #endregion

            using (DbContext cn = GetDbContext(DBName))
            {
                var param = new { ZXBMID = !string.IsNullOrEmpty(data.ZXBMID) ? data.ZXBMID : "", name = "%" + data.Filter + "%", ZXBMLINKID = data.ZXBMLINKID };

                #region 用户权限控制
                if (data.IsLimit)
                {
                    // An empty ZXBMID is still checked here, as an empty string against PZXBMID.
                    if (cn.ExecuteSingle<int>(0, string.Format("SELECT count(1) FROM Web_Sys_ZXBMINFO WHERE PZXBMID=@ZXBMID"), param, null, null, CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    sqlmain += " and fi.FID in (select LinkID from Web_Sys_ZXBMINFO where ZXBMID=@ZXBMID and ZXBMLINKID=@ZXBMLINKID)";
                }
                #endregion

                #region sql语句整理
                // Counts STYPE rows with the same clause used for the page.
                string sqlcount = "select count(1) from dbo.STYPE fi " + sqlmain;
                Total = cn.ExecuteSingle<int>(0, sqlcount, param, null, null, CommandType.Text);

                // Same row numbering and isleaf rule as the other lists, applied to STYPE.
                string sqlpage = string.Format(@"
Select top {1} * from 
(
SELECT ROW_NUMBER() OVER (ORDER BY fi.FID ) AS rowno, fi.FID id,fi.FCODE code,fi.FNAME name,fi.Fremark remark,fi.Flayer dengji,(case ISNUMERIC(fi.Flayer) when 1 then case when Flayer=1 then '20' else '15' end else '1' end)  isleaf,fi.FPARENTID PARENTID,cast(0 as tinyint)  isstop 
,cast(0 as decimal) num
FROM dbo.STYPE fi {0}
) iii
where rowno > {2}
order by rowno
                ", sqlmain, data.PageSize, (data.PageIndex - 1) * data.PageSize);
                #endregion

                // Returns the requested page of STYPE rows; a PageIndex past the last page gives
                // an empty table while Total still holds the full count.
                return cn.ExecuteDataTable(sqlpage, param, null, null, CommandType.Text);
            }
        }
    }
}
