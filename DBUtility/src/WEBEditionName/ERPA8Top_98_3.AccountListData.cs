/*
 * Builds an inventory distribution listing for one account set by assembling SQL text from
 * resource strings and running it through DbHelperSQL on the connection for DBName.
 * GetAccountListData runs up to four queries. The first may lead to a second, whose values are
 * joined into a condition. A third picks which select fragment to use. The last combines that
 * fragment, two copies of the date, salesman and warehouse filters, and the condition. In
 * GetAccountListData, caller values reach the SQL only through EscapeSql, while GetCheckTableList
 * runs caller SQL behind a fixed resource-string prefix.
 */
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName 
    {
        #region 编辑器名称需要特别修改的相关接口

        /// <summary>
        /// 存货分销
        /// </summary> 
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="userID">业务员</param>
        /// <param name="ktypeID">仓库</param>
        /// <param name="dtSum">汇总单返回列表，用于求最后一页的合计行数据，如果没有要求，设置为null</param>
        /// <param name="total">总记录数</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns></returns>
        public override DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum,
                ref int total, int page, int pageSize, string DBName)
        {
            string sql = string.Format(ResourceStrings.GetString(418662));
            DataTable dt = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sql).Tables[IntConstants.Get(55380)];

            string strInvSql = "";
            // The follow-up query runs only when the first query returned rows and the emptiness
            // flag of the first row's column (1 when empty, 0 otherwise) equals a configured
            // constant; otherwise strInvSql stays empty.
            if (dt.Rows.Count > IntConstants.Get(55384))
            {
                if ((string.IsNullOrEmpty(dt.Rows[IntConstants.Get(55388)][ResourceStrings.GetString(382916)].ToString()) ? 1 : 0) == IntConstants.Get(55392))
                {
                    // The stored column text is spliced into the SQL with one resource substring
                    // replaced by another, so its content shapes the follow-up query.
                    sql = string.Format(ResourceStrings.GetString(418836)
                        + dt.Rows[IntConstants.Get(55396)][ResourceStrings.GetString(382916)].ToString().Replace(ResourceStrings.GetString(18350), ResourceStrings.GetString(64599))
                        + ResourceStrings.GetString(222094));
                    dt = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sql).Tables[IntConstants.Get(55404)];
                    // Each row's column value is appended, followed by the separator resource
                    // string, when its emptiness flag matches the constant; the trailing
                    // characters set up below are then trimmed off the end.
                    foreach (DataRow dr in dt.Rows)
                    {
                        if ((string.IsNullOrEmpty(dr[ResourceStrings.GetString(419024)].ToString()) ? 1 : 0) == IntConstants.Get(55408))
                        {
                            strInvSql = strInvSql + dr[ResourceStrings.GetString(419024)].ToString() + ResourceStrings.GetString(18350);
                        }
                    }
                    // The trim array's size, slot and character all come from IntConstants, so
                    // which characters TrimEnd removes depends on those values.
                    char[] trimChars = new char[IntConstants.Get(55412)];
                    trimChars[IntConstants.Get(55416)] = (char)IntConstants.Get(55420);
                    strInvSql = strInvSql.TrimEnd(trimChars);
                }
            }

            string selectSql = ResourceStrings.GetString(419045);
            string sql_1 = string.Format(ResourceStrings.GetString(419086));
            DataTable dataTable = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sql_1).Tables[IntConstants.Get(55428)];
            string pkeysName = ResourceStrings.GetString(64526);
            // pkeysName keeps its resource-string default unless this query returns rows, in which
            // case it takes the first row's column.
            if (dataTable.Rows.Count > IntConstants.Get(55432))
            {
                pkeysName = dataTable.Rows[IntConstants.Get(55436)][ResourceStrings.GetString(382916)].ToString();
            }

            string wherek = "";
            string sqlwhere = "";
            // Built even when strInvSql is empty, in which case only the surrounding resource
            // strings remain.
            string condicaoCutInv = ResourceStrings.GetString(419360)
                + strInvSql.Replace(ResourceStrings.GetString(18350), ResourceStrings.GetString(64599))
                + ResourceStrings.GetString(64606);

            // The date filter is added when this evaluates non-zero: an empty beginDate yields a
            // configured constant directly, otherwise the result is 1 when endDate's emptiness
            // flag equals another constant.
            if ((string.IsNullOrEmpty(beginDate) ? IntConstants.Get(55444) : ((string.IsNullOrEmpty(endDate) ? 1 : 0) == IntConstants.Get(55440) ? 1 : 0)) != 0)
            {
                // Each filter is appended identically to both wherek and sqlwhere, and the final
                // template places the two in separate slots.
                wherek = wherek + ResourceStrings.GetString(419405) + EscapeSql(beginDate) + ResourceStrings.GetString(160466) + EscapeSql(endDate) + ResourceStrings.GetString(28787);
                sqlwhere = sqlwhere + ResourceStrings.GetString(419405) + EscapeSql(beginDate) + ResourceStrings.GetString(160466) + EscapeSql(endDate) + ResourceStrings.GetString(28787);
            }

            if ((string.IsNullOrEmpty(userID) ? 1 : 0) == IntConstants.Get(55504))
            {
                wherek = wherek + ResourceStrings.GetString(419506) + EscapeSql(userID) + ResourceStrings.GetString(28787);
                sqlwhere = sqlwhere + ResourceStrings.GetString(419506) + EscapeSql(userID) + ResourceStrings.GetString(28787);
            }
            if ((string.IsNullOrEmpty(ktypeID) ? 1 : 0) == IntConstants.Get(55508))
            {
                wherek = wherek + ResourceStrings.GetString(419541) + EscapeSql(ktypeID) + ResourceStrings.GetString(28787);
                sqlwhere = sqlwhere + ResourceStrings.GetString(419541) + EscapeSql(ktypeID) + ResourceStrings.GetString(28787);
            }

            // Only the two recognised pkeysName values extend selectSql; any other value leaves
            // the base fragment alone.
            if (pkeysName == ResourceStrings.GetString(64526))
            {
                selectSql = selectSql + ResourceStrings.GetString(419576);
            }
            else if (pkeysName == ResourceStrings.GetString(330787))
            {
                selectSql = selectSql + ResourceStrings.GetString(419615);
            }

            // Slots 0 to 3 of the final template receive selectSql, wherek, sqlwhere and the
            // condition, in that order.
            string sqlall = string.Format(ResourceStrings.GetString(419654), selectSql, wherek, sqlwhere, condicaoCutInv);

            DataTable tabledata = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), sqlall).Tables[IntConstants.Get(55532)];
            return tabledata;
        }
        
        /// <summary>
        /// 检查必备数据表中字段是否存在
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCheckTableList(string sql, string DBName)
        {
            // The caller's sql text is appended verbatim after a fixed resource-string prefix, and
            // the table at an IntConstants index is returned.
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), ResourceStrings.GetString(460598) + sql).Tables[IntConstants.Get(55536)];
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null stays null,
        /// which concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
