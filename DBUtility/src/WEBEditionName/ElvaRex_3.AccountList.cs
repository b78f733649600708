/*
 * Implements part of a web-edition data accessor with three database reads, each routed through
 * DBServerFactory.GetDbServerSQl using the shared connection string and the caller's DBName.
 * GetTypeIDByUserCode and GetNumByBUserCode build SQL text directly, doubling single quotes in
 * their arguments, and return one scalar converted to int. GetAccountList first reads the voucher
 * date type from the period settings table, splits it on '&' and intersects it with nine preset
 * clause strings, then runs a second query on the same database and returns its first result
 * table.
 */
#region  导入引用
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Caching;

#endregion

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 植被库会计科目数据编辑器版本号
    /// </summary>
    internal partial class ElvaRex_3: BaseWEBEditionName
    {
        #region 获取组的ID
        /// <summary>
        /// 根据busercode 用户登录码 logincode 用户帐套ID fullname 用户名
        ///获取用户类型ID
        /// </summary>
        /// <param name="busercode"></param>
        /// <param name="logincode"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            // Null arguments are treated as empty strings, and each single quote is doubled so it
            // stays inside the T-SQL literal. An empty busercode gives LIKE '%%', which matches
            // every non-null 维护范围. TOP 1 without ORDER BY returns an arbitrary matching row. If
            // GetSingle yields null, Convert.ToInt32 gives 0.
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBServerFactory.GetDbServerSQl(CommonHelper.GetConnectionString(), DBName),
                "select top 1 左村组ID FROM [会计核算中间库].[dbo].[系统_人员表] WITH(NOLOCK) where 维护范围 like('%" + (busercode ?? "").Replace("'", "''") + "%') and  昵称='" + (fullname ?? "").Replace("'", "''")
                + "' and  账套ID= '" + (logincode ?? "").Replace("'", "''") + "'"));
        }
        #endregion

        /// <summary>
        /// 根据busercode查看是否存在此用户
        /// </summary>
        /// <param name="busercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            // Counts rows whose 维护范围 contains busercode as a substring, so "12" also matches
            // "123". The table name has no database prefix, so it resolves against the database
            // DBName selects.
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBServerFactory.GetDbServerSQl(CommonHelper.GetConnectionString(), DBName), "select count(1) from [系统_人员表] where 维护范围 like '%" + (busercode ?? "").Replace("'", "''") + "%'"));
        }

        /// <summary>
        /// 获取村列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAccountList(string sql, string beginDate, string endDate, string DBName)
        {
            //会计期间在查询的开始时间和结束时间内
            string querytimesql = string.IsNullOrEmpty(beginDate) || string.IsNullOrEmpty(endDate) ? "" : " and FirstDay >= '" + beginDate.Replace("'", "''") + "' and LastDay <= '" + endDate.Replace("'", "''") + "'";
            // Only the first row of this DISTINCT result is read below, even if several voucher
            // date types exist.
            DataTable dt = DbHelperSQL.Query(DBServerFactory.GetDbServerSQl(CommonHelper.GetConnectionString(), DBName), "select distinct iVoucherDateType from [会计核算中间库].[dbo].城乡会计期间设置 (nolock)").Tables[0];
            string gzformat = "";
            // These are the defaults that are kept when the settings table has no rows or gzformat
            // is empty. istrF to istrH come from string resources.
            string iVoucherDateType = "and 记账年份=@Record_Year and 记账月份=@Record_Month", istrA = "and 制证日期>=@istrA", istrB = "and 制证日期<=@istrB", istrC = "and 凭证子表标志>@CommonNum And 科目编级>@CommonNum and 科目代...=@SubjectCode", istrD = "Group By 科目代...,科目名称,制证日期,制单员名 ,年度,月份,期次,期间名称,成语编码,科目编级,核算名称,相关单位编码,相关单位名称,现金流量编码,[现金流量编码2],[交易码1ID],[交易码2ID],[交易码3ID],	[交易码1],[交易码2],[交易码3],[交易码1CSJID],[交易码2CSJID],[交易码3CSJID],[凭证摘要ID],摘要内容,所属标识ID", istrE = "group by 科目代...,科目名称,科目性质,核算名称,年度,月份,记账年份,记账月份 ", istrF = Holders.StringResources.GetString(402841), istrG = Holders.StringResources.GetString(402886), istrH = Holders.StringResources.GetString(403164);
            if (dt.Rows.Count > 0)
            {
                // Trim removes surrounding whitespace before splitting, so " a&b " gives the same
                // parts as "a&b".
                gzformat = dt.Rows[0]["iVoucherDateType"].ToString().Trim();
                List<string> verificationMonth = gzformat.Split(new char[] { '&' }).ToList();
                for (int i = 0; i < verificationMonth.Count; i += 1)
                {
                    // Each part is wrapped in single quotes, so "01&02" becomes '01' and '02'. The
                    // intersections below can only match list items that already carry these
                    // quotes.
                    verificationMonth[i] = "'" + verificationMonth[i] + "'";
                }
                // Each default string is cut at commas. istrD therefore becomes one item per
                // grouped column, while strings without commas stay as a single item.
                List<string> iVoucherDateTypeList = iVoucherDateType.Split(new char[] { ',' }).ToList();
                List<string> istrAList = istrA.Split(new char[] { ',' }).ToList();
                List<string> istrBList = istrB.Split(new char[] { ',' }).ToList();
                List<string> istrCList = istrC.Split(new char[] { ',' }).ToList();
                List<string> istrDList = istrD.Split(new char[] { ',' }).ToList();
                List<string> istrEList = istrE.Split(new char[] { ',' }).ToList();
                List<string> istrFList = istrF.Split(new char[] { ',' }).ToList();
                List<string> istrGList = istrG.Split(new char[] { ',' }).ToList();
                List<string> istrHList = istrH.Split(new char[] { ',' }).ToList();
                // The string-empty check is needed because Split on "" still returns one empty
                // part, so the count alone is never 0.
                if (verificationMonth.Count > 0 && !string.IsNullOrEmpty(gzformat))
                {
                    // Intersect keeps the order of verificationMonth and drops duplicates. For
                    // example, with parts '01' and '02' and a list containing only '02', the join
                    // is "'02'". When nothing matches, the join is empty and "''" is used. The
                    // same pattern repeats for each clause below.
                    List<string> iVoucherDateType0 = verificationMonth.Intersect(iVoucherDateTypeList).ToList();
                    iVoucherDateType = string.IsNullOrEmpty(string.Join(",", iVoucherDateType0)) ? "''" : string.Join(",", iVoucherDateType0);
                    List<string> istrA1 = verificationMonth.Intersect(istrAList).ToList();
                    istrA = string.IsNullOrEmpty(string.Join(",", istrA1)) ? "''" : string.Join(",", istrA1);
                    List<string> istrB1 = verificationMonth.Intersect(istrBList).ToList();
                    istrB = string.IsNullOrEmpty(string.Join(",", istrB1)) ? "''" : string.Join(",", istrB1);
                    List<string> istrC1 = verificationMonth.Intersect(istrCList).ToList();
                    istrC = string.IsNullOrEmpty(string.Join(",", istrC1)) ? "''" : string.Join(",", istrC1);
                    List<string> istrD1 = verificationMonth.Intersect(istrDList).ToList();
                    istrD = string.IsNullOrEmpty(string.Join(",", istrD1)) ? "''" : string.Join(",", istrD1);
                    List<string> istrE1 = verificationMonth.Intersect(istrEList).ToList();
                    istrE = string.IsNullOrEmpty(string.Join(",", istrE1)) ? "''" : string.Join(",", istrE1);
                    List<string> istrF1 = verificationMonth.Intersect(istrFList).ToList();
                    istrF = string.IsNullOrEmpty(string.Join(",", istrF1)) ? "''" : string.Join(",", istrF1);
                    List<string> istrG1 = verificationMonth.Intersect(istrGList).ToList();
                    istrG = string.IsNullOrEmpty(string.Join(",", istrG1)) ? "''" : string.Join(",", istrG1);
                    List<string> istrH1 = verificationMonth.Intersect(istrHList).ToList();
                    istrH = string.IsNullOrEmpty(string.Join(",", istrH1)) ? "''" : string.Join(",", istrH1);
                }
            }
            // Opens the same DBName database used for the first query.
            DbHelperSQL db = DBServerFactory.GetDbServerSQl(CommonHelper.GetConnectionString(), DBName);
            string sqlselect = "select iVoucherDateType,sAttrfile from [会计核算中间库].[dbo].城乡会计期间设置 (nolock) where [制证人数据属性ID]=@Attribute";
            object[] parameter = new object[] { sql, iVoucherDateType, istrA, istrB, istrC, istrD, istrE, istrF, istrG, istrH, querytimesql };
            // The object array is passed to string.Format with sqlselect as the format string. The
            // first table of the result is returned.
            return DbHelperSQL.Query(db, string.Format(sqlselect, parameter)).Tables[0];
        }
    }
}
