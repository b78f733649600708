using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 客户图表
        /// <summary>
        /// 根据类型获取明细
        /// </summary>
        /// <param name="BTYPEID">客户ID</param>
        /// <param name="choosetype">时间类型</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns>image datatable</returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            string strwhere;
            if (choosetype == "s")
            {
                strwhere = "YEAR('{0}')=vchdate";
            }
            else
            {
                strwhere = "YEAR(vchdate)={0}";
            }
            string[] strfor = new string[5];
            // Style 120 with char(10) cuts vchdate to its yyyy-mm-dd part, so callers get a date
            // string with no time.
            strfor[0] = "select btype,bname,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
            strfor[1] = string.Format(strwhere, DateTime.Now.Year);
            // Keeps rows whose khwentime is null or equal to vchdate, and drops every row with
            // sort 4. The other detail and photo queries use the same filter.
            strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and btype='";
            strfor[3] = EscapeSqlValue(BTYPEID);
            strfor[4] = "' order by vchdate";
            // The five pieces are joined in order. Only piece 3 comes from the caller, and only
            // after quote escaping.
            string sqlsarr = string.Concat(strfor);
            return DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), sqlsarr).Tables[0];
        }
        /// <summary>
        /// 根据类型获取明细
        /// </summary>
        /// <param name="ETYPEID">员工ID</param>
        /// <param name="choosetype">时间类型</param>
        /// <returns>image datatable</returns>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string strwhere;
            if (choosetype == "s")
            {
                strwhere = "YEAR('{0}')=vchdate";
            }
            else
            {
                strwhere = "YEAR(vchdate)={0}";
            }
            string[] strfor = new string[5];
            strfor[0] = "select kcid,kcname,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
            strfor[1] = string.Format(strwhere, DateTime.Now.Year);
            strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and etypeid='";
            strfor[3] = EscapeSqlValue(ETYPEID);
            strfor[4] = "' order by vchdate";
            string sqlsarr = string.Concat(strfor);
            return DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), sqlsarr).Tables[0];
        }
        /// <summary>
        /// 根据类型获取明细
        /// </summary>
        /// <param name="TYPEID">商品大类或商品ID</param>
        /// <param name="choosetype">时间类型</param>
        /// <returns>image datatable</returns>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string strwhere;
            if (choosetype == "s")
            {
                strwhere = "YEAR('{0}')=vchdate";
            }
            else
            {
                strwhere = "YEAR(vchdate)={0}";
            }
            string[] strfor = new string[5];
            strfor[0] = "select kcid,kcname,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
            strfor[1] = string.Format(strwhere, DateTime.Now.Year);
            strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and kcid='";
            strfor[3] = EscapeSqlValue(TYPEID);
            strfor[4] = "' order by vchdate";
            string sqlsarr = string.Concat(strfor);
            return DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), sqlsarr).Tables[0];
        }
        /// <summary>
        /// 根据日期获取明细
        /// </summary>
        /// <param name="Date">日期</param>
        /// <param name="choosetype">时间类型</param>
        /// <returns>image datatable</returns>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string strwhere;
            if (choosetype == "s")
            {
                strwhere = "YEAR('{0}')=vchdate";
            }
            else
            {
                strwhere = "YEAR(vchdate)={0}";
            }
            string[] strfor = new string[5];
            strfor[0] = "select kcid,kcname,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
            strfor[1] = string.Format(strwhere, DateTime.Now.Year);
            // The value is compared with vchdate after the same char(10)/style 120 conversion.
            // Date must therefore be given as yyyy-mm-dd, or no row matches.
            strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and convert(char(10),vchdate,120)='";
            strfor[3] = EscapeSqlValue(Date);
            strfor[4] = "' order by vchdate";
            string sqlsarr = string.Concat(strfor);
            return DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), sqlsarr).Tables[0];
        }
        #endregion
        #region 图片列表
        /// <summary>
        /// 照片列表
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="dateType">时间类型</param>
        /// <param name="pagetype">界面类型</param>
        /// <returns></returns>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string str = string.Empty;
            // pagetype is matched exactly and case-sensitively against the four page names. Any
            // other value leaves str as string.Empty.
            if (pagetype == "photocus")
            {
                string strwhere;
                if (dateType == "s")
                {
                    strwhere = "YEAR('{0}')=vchdate";
                }
                else
                {
                    strwhere = "YEAR(vchdate)={0}";
                }
                string[] strfor = new string[5];
                strfor[0] = "select btype,bname,sort,kcid,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
                strfor[1] = string.Format(strwhere, DateTime.Now.Year);
                strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and btype='";
                strfor[3] = EscapeSqlValue(id);
                // The photo lists show the newest vchdate first, while the chart detail methods
                // sort oldest first.
                strfor[4] = "'  order by vchdate desc";
                str = string.Concat(strfor);
            }
            else if (pagetype == "photoemp")
            {
                string strwhere;
                if (dateType == "s")
                {
                    strwhere = "YEAR('{0}')=vchdate";
                }
                else
                {
                    strwhere = "YEAR(vchdate)={0}";
                }
                string[] strfor = new string[5];
                strfor[0] = "select etypeid,etype,sort,kcid,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
                strfor[1] = string.Format(strwhere, DateTime.Now.Year);
                strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and etypeid='";
                strfor[3] = EscapeSqlValue(id);
                strfor[4] = "'  order by vchdate desc";
                str = string.Concat(strfor);
            }
            else if (pagetype == "photokc")
            {
                string strwhere;
                if (dateType == "s")
                {
                    strwhere = "YEAR('{0}')=vchdate";
                }
                else
                {
                    strwhere = "YEAR(vchdate)={0}";
                }
                string[] strfor = new string[5];
                // This branch selects the employee columns but filters by kcid, so its result
                // columns match the photoemp branch.
                strfor[0] = "select etypeid,etype,sort,kcid,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
                strfor[1] = string.Format(strwhere, DateTime.Now.Year);
                strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and kcid='";
                strfor[3] = EscapeSqlValue(id);
                strfor[4] = "'  order by vchdate desc";
                str = string.Concat(strfor);
            }
            else if (pagetype == "photodate")
            {
                string strwhere;
                if (dateType == "s")
                {
                    strwhere = "YEAR('{0}')=vchdate";
                }
                else
                {
                    strwhere = "YEAR(vchdate)={0}";
                }
                string[] strfor = new string[5];
                // The date branch returns usercode in place of an id/name pair, so callers must
                // read the columns by pagetype.
                strfor[0] = "select kcid,kcname,sort,usercode,convert(char(10),vchdate,120) as vchdate from v_vch1info where 1=1 and ";
                strfor[1] = string.Format(strwhere, DateTime.Now.Year);
                // As in GetImageByDateDetail, id here is a yyyy-mm-dd date and not a key.
                strfor[2] = " and isnull(khwentime,vchdate)=vchdate and sort<>4 and convert(char(10),vchdate,120)='";
                strfor[3] = EscapeSqlValue(id);
                strfor[4] = "'  order by vchdate desc";
                str = string.Concat(strfor);
            }
            // Only the first result table is returned.
            return DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), str).Tables[0];
        }
        #endregion
        #region 响应式
        /// <summary>
        /// 判断是否为响应式
        /// </summary>
        /// <returns></returns>
        public override bool isHighModle(string DbName)
        {
            // With "=", SQL Server raises an error if the subquery returns more than one UserCode,
            // so sb is expected to hold at most one row with rid=0.
            string strSql = "select rolename from V_Userroll where code=(select UserCode from sb where rid=0)";
            DataTable dt = DbHelperSQL.Query(ConnectionStringHelper.GetBetaDbConnectionString(DbName), strSql).Tables[0];
            // No role row found, or no main user, means the answer is false.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row's rolename counts, and it must equal this literal exactly,
                // with case and spacing as written. A DBNull rolename becomes an empty string and
                // so never matches.
                if (dt.Rows[0]["rolename"].ToString() == "由此进入")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil. A null value returns null, and string.Concat treats it as
        /// empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
