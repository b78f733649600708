using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.IO;
using DBUtility;
using System.Data.SqlClient;
using Microsoft.Win32;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {


        #region 销售外销销售统计
        /// <summary>
        /// 销售外销销售统计
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="userid"></param>
        /// <param name="btypeId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder deptWhere = new StringBuilder();
            string deptSetting = StringResources.GetString(28622);
            StringBuilder settingSql = new StringBuilder();
            settingSql.Append(StringResources.GetString(889736));
            deptSetting = DtHelper.GetWebSQLHelper(DbName).GetSingleString(Convert.ToString(settingSql), IntConstants.Get(212260));
            string strsql;
            DataTable dt;
            string filterMode, commonWhere, userWhere;

            if (!(deptSetting == StringResources.GetString(22588)))
            {
                deptWhere = new StringBuilder();
                deptWhere.Append(StringResources.GetString(889882));
                deptWhere.Append(StringResources.GetString(889969));
                deptWhere.Append(StringResources.GetString(890046));
                deptWhere.Append(StringResources.GetString(890111));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(deptWhere));
            }

            strsql = StringResources.GetString(890164);
            dt = DtHelper.GetWebSQLHelper(DbName).Query(strsql).Tables[IntConstants.Get(212264)];
            filterMode = string.Empty;
            commonWhere = string.Empty;
            userWhere = string.Empty;

            if (dt.Rows.Count > IntConstants.Get(212268))
            {
                filterMode = Convert.ToString(dt.Rows[IntConstants.Get(212272)][StringResources.GetString(382916)]);

                if ((string.IsNullOrEmpty(stardate) ? 1 : 0) == IntConstants.Get(212276))
                {
                    commonWhere = StringResources.GetString(3456441) + EscapeSqlValue(stardate) + StringResources.GetString(18361);
                    userWhere = StringResources.GetString(3456441) + EscapeSqlValue(stardate) + StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(212280))
                {
                    commonWhere = commonWhere + StringResources.GetString(3456522) + EscapeSqlValue(enddate) + StringResources.GetString(18361);
                    userWhere = userWhere + StringResources.GetString(3456522) + EscapeSqlValue(enddate) + StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(212284))
                {
                    userWhere = userWhere + StringResources.GetString(3456603) + EscapeSqlValue(userid) + StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(btypeId) ? 1 : 0) == IntConstants.Get(212288))
                {
                    commonWhere = commonWhere + StringResources.GetString(3456642) + EscapeSqlValue(btypeId) + StringResources.GetString(18361);
                    userWhere = userWhere + StringResources.GetString(3456642) + EscapeSqlValue(btypeId) + StringResources.GetString(18361);
                }

                if (filterMode == StringResources.GetString(580546))
                {
                    string pageSqlFormat = StringResources.GetString(3456681);
                    object[] pageArgs = new object[IntConstants.Get(212292)];
                    pageArgs[IntConstants.Get(212296)] = pagesize;
                    pageArgs[IntConstants.Get(212300)] = page;
                    pageArgs[IntConstants.Get(212304)] = commonWhere;
                    pageArgs[IntConstants.Get(212308)] = userWhere;
                    strsql = string.Format(pageSqlFormat, pageArgs);
                    string countSql = string.Format(StringResources.GetString(3467779), commonWhere, userWhere);
                    DataTable countTable = DtHelper.GetWebSQLHelper(DbName).Query(countSql).Tables[IntConstants.Get(212312)];
                    count = countTable.Rows.Count;
                }
                else
                {
                    strsql = StringResources.GetString(899072);
                    dt = DtHelper.GetWebSQLHelper(DbName).Query(strsql).Tables[IntConstants.Get(212316)];
                    string dbValue = string.Empty;
                    if (dt.Rows.Count > IntConstants.Get(212320))
                    {
                        DbHelperSQL helper = DtHelper.GetWebSQLHelper(DbName);
                        string lookupSql = StringResources.GetString(899236);
                        object cellValue = dt.Rows[IntConstants.Get(212324)][StringResources.GetString(382916)];
                        string cellText;
                        if (cellValue == null)
                        {
                            cellText = null;
                        }
                        else
                        {
                            cellText = Convert.ToString(cellValue);
                        }
                        dbValue = ObjectTextFormatter.Format(helper.GetSingle(lookupSql + cellText + StringResources.GetString(18361)));
                        string pageSqlFormat = StringResources.GetString(3471473);
                        object[] pageArgs = new object[IntConstants.Get(212328)];
                        pageArgs[IntConstants.Get(212332)] = pagesize;
                        pageArgs[IntConstants.Get(212336)] = page;
                        pageArgs[IntConstants.Get(212340)] = dbValue;
                        pageArgs[IntConstants.Get(212344)] = commonWhere;
                        pageArgs[IntConstants.Get(212348)] = userWhere;
                        strsql = string.Format(pageSqlFormat, pageArgs);
                        string countSql = string.Format(StringResources.GetString(3482809), dbValue, commonWhere, userWhere);
                        DataTable countTable = DtHelper.GetWebSQLHelper(DbName).Query(countSql).Tables[IntConstants.Get(212352)];
                        count = countTable.Rows.Count;
                    }
                }
                dt = DtHelper.GetWebSQLHelper(DbName).Query(strsql).Tables[IntConstants.Get(212356)];
            }
            return dt;
        }
        #endregion


        #region 判断报关单是否被调入进口报表过


        /// <summary>
        /// 判断报关单是否被HH调入过
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override bool IsCheckReport(string billid, string DbName)
        {
            string sql = StringResources.GetString(921998) + EscapeSqlValue(billid) + StringResources.GetString(922097);

            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) > IntConstants.Get(212416) ? IntConstants.Get(212424) : IntConstants.Get(212420)) != 0;
        }
        #endregion

#if false // repeat of IxreDex_12_0.MaterialImageDetails.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
