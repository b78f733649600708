/*
 * Builds the sales report for one level of a product-type tree, or for a name search, and returns
 * four results in a dictionary. The method first picks a filter clause (strAnd) and a grouping
 * expression (groupField) from ptypeName, lastLevel and parID. It then runs a paged row query with
 * that filter and collects the IDs of the returned page. A count query, a sum query and a total
 * query all reuse strAnd and groupField, so the filter chosen at the start decides every result.
 * Quote-bearing text inputs have their single quotes doubled before they are spliced into SQL
 * text.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 销售机型查询实现类
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 32.销售机型报表查询
        /// <summary>
        /// TOP20：销售机型报表查询
        /// </summary>
        /// <param name="lastLevel">是否最下级</param>
        /// <param name="graspField">拟查询条码字段名</param>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="ptypeName">销售机型名称</param>
        /// <param name="saleTypeID">销售类别ID</param>
        /// <param name="parID">父级ID</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">行数</param>
        /// <param name="dbName">数据库名</param>
        /// <param name="isPage">是否分页</param>
        /// <returns></returns>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            // Every query below runs through this helper, so all four results come from the
            // database named by dbName.
            DbHelperSQL dbProject = DtHelper.GetWebSQLHelper(dbName);
            string strAnd = string.Empty;
            string groupField = string.Empty;
            // Doubling single quotes keeps a value such as O'Neil inside its SQL literal. A null
            // input stays null, and string.Concat later treats null as an empty piece.
            string safeParID = parID == null ? null : parID.Replace("'", "''");
            string safeBeginDate = beginDate == null ? null : beginDate.Replace("'", "''");
            string safeEndDate = endDate == null ? null : endDate.Replace("'", "''");
            //按所选的销售类别键入的查询条件构造查询语句
            if (string.IsNullOrEmpty(ptypeName.Trim()))
            {
                // levelValue is one of two configured constants, chosen by whether parID equals
                // the same resource string tested below. It is used only in the grouping
                // expression of the non-last-level branch.
                int levelValue = (parID == StringResources.GetString(151408)) ? IntConstants.Get(74692) : IntConstants.Get(74688);
                if (lastLevel)
                {
                    // When parID matches that resource string, the filter is a fixed clause with
                    // no parID in it. Otherwise the quote-doubled parID is spliced into the clause
                    // twice.
                    if (parID == StringResources.GetString(151408))
                    {
                        strAnd = StringResources.GetString(1107854);
                    }
                    else
                    {
                        strAnd = string.Concat(new[] {
                            StringResources.GetString(1107756),
                            safeParID,
                            StringResources.GetString(1107843),
                            safeParID,
                            StringResources.GetString(18361)
                        });
                    }
                    // The last level and name searches group by the same resource column
                    // expression. The paged ID list is matched against that same expression in the
                    // sum query.
                    groupField = StringResources.GetString(31146);
                }
                else
                {
                    // Above the last level, both the filter and the grouping embed parID, and the
                    // grouping also embeds levelValue. The grouping therefore depends on the
                    // parent and on the level chosen above.
                    strAnd = string.Concat(new[] {
                        StringResources.GetString(1107881),
                        safeParID,
                        StringResources.GetString(1107908),
                        safeParID,
                        StringResources.GetString(1107937)
                    });
                    groupField = string.Concat(new[] {
                        StringResources.GetString(1107972),
                        safeParID,
                        StringResources.GetString(1108023),
                        levelValue.ToString(),
                        StringResources.GetString(23163)
                    });
                }
            }
            else
            {
                // Reaching here means ptypeName is non-blank, because ptypeName.Trim() above runs
                // before any null check and requires a non-null name. A name search ignores
                // lastLevel and parID and always uses the fixed grouping.
                strAnd = StringResources.GetString(1108030) + (ptypeName == null ? null : ptypeName.Replace("'", "''")) + StringResources.GetString(1108075);
                groupField = StringResources.GetString(31146);
            }

            // sqlstr is the base row query plus the filter. It is paged here, and it is also
            // embedded whole as a subquery in the aggregate queries.
            string sqlstr = StringResources.GetString(1108106) + strAnd;
            // The out total is discarded. The count returned to callers comes from the separate
            // scalar query near the end.
            DataTable dt = dbProject.GetDataWithPagination(sqlstr, pageIndex, pageSize, isPage, out _);
            // Field<string> requires the ID column to hold strings or nulls. These page IDs feed
            // the sum query only when isPage is true.
            string[] idList = dt.Rows.Cast<DataRow>().Select(d => d.Field<string>(StringResources.GetString(9284289))).ToArray();
            // The IDs are joined with a resource separator. For example, rows a, b and c give a,
            // separator, b, separator, c. An empty page gives an empty string.
            string strExport = string.Join(StringResources.GetString(18350), idList);
            string sumSql = string.Concat(new[] {
                    StringResources.GetString(1108236),
                    groupField,
                    StringResources.GetString(1108516),
                    graspField,
                    StringResources.GetString(1108844),
                    graspField,
                    StringResources.GetString(1109614),
                    graspField,
                    StringResources.GetString(1109782),
                    safeBeginDate,
                    StringResources.GetString(1110362),
                    safeEndDate,
                    StringResources.GetString(1110401),
                    this.StrConverToWhereLikes(IntConstants.Get(74828) != 0, graspField, saleTypeID),
                    StringResources.GetString(1110524),
                    groupField,
                    StringResources.GetString(18350),
                    graspField,
                    StringResources.GetString(1110635),
                    isPage ?
                        this.StrConverToWhereLikes(IntConstants.Get(74856) != 0, StringResources.GetString(31146), strExport) :
                        (StringResources.GetString(1110873) + sqlstr + StringResources.GetString(1110942))
            });

            // The sum query splices graspField many times, plus the quote-doubled date range, and
            // groups by groupField. With isPage set, it is limited to the current page's IDs
            // through StrConverToWhereLikes. Otherwise it wraps the whole sqlstr, so the sums
            // cover every matching row.
            sumSql = string.Concat(new[] {
                    StringResources.GetString(1110953),
                    groupField,
                    StringResources.GetString(1111225),
                    graspField,
                    StringResources.GetString(1112063),
                    graspField,
                    StringResources.GetString(1112777),
                    graspField,
                    StringResources.GetString(1113013),
                    graspField,
                    StringResources.GetString(1113589),
                    graspField,
                    StringResources.GetString(1114309),
                    graspField,
                    StringResources.GetString(1114547),
                    graspField,
                    StringResources.GetString(1115603),
                    graspField,
                    StringResources.GetString(1114309),
                    graspField,
                    StringResources.GetString(1116345),
                    safeBeginDate,
                    StringResources.GetString(1110362),
                    safeEndDate,
                    StringResources.GetString(1117193),
                    groupField,
                    StringResources.GetString(1117300),
                    isPage ?
                    this.StrConverToWhereLikes(IntConstants.Get(74976) != 0, StringResources.GetString(31146), strExport) :
                    (StringResources.GetString(1110873) + sqlstr + StringResources.GetString(1110942))
            });

            string totalSql = string.Concat(new[] {
                    StringResources.GetString(1117546),
                    groupField,
                    StringResources.GetString(1118170),
                    graspField,
                    StringResources.GetString(1118522),
                    graspField,
                    StringResources.GetString(1119332),
                    graspField,
                    StringResources.GetString(1119524),
                    safeBeginDate,
                    StringResources.GetString(1110362),
                    safeEndDate,
                    StringResources.GetString(1120130),
                    this.StrConverToWhereLikes(IntConstants.Get(75040) != 0, graspField, saleTypeID),
                    StringResources.GetString(1120278),
                    groupField,
                    StringResources.GetString(18350),
                    graspField,
                    StringResources.GetString(1120414),
                    sqlstr,
                    StringResources.GetString(1120630)
            });

            // Unlike the sum query, the total query always wraps the full sqlstr whatever isPage
            // is. Totals therefore cover all matching rows while sums may cover only the shown
            // page.
            totalSql = string.Concat(new[] {
                    StringResources.GetString(1117546),
                    groupField,
                    StringResources.GetString(1120786),
                    graspField,
                    StringResources.GetString(1121752),
                    graspField,
                    StringResources.GetString(1122562),
                    graspField,
                    StringResources.GetString(1122830),
                    graspField,
                    StringResources.GetString(1123502),
                    graspField,
                    StringResources.GetString(1124318),
                    graspField,
                    StringResources.GetString(1124588),
                    graspField,
                    StringResources.GetString(1125772),
                    graspField,
                    StringResources.GetString(1124318),
                    graspField,
                    StringResources.GetString(1126610),
                    safeBeginDate,
                    StringResources.GetString(1110362),
                    safeEndDate,
                    StringResources.GetString(1127554),
                    groupField,
                    StringResources.GetString(1127694),
                    sqlstr,
                    StringResources.GetString(1120630)
            });

            // The dictionary keys are resource strings, so callers must read the results with the
            // same keys.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add(StringResources.GetString(1127936), dt);
            // The scalar result is unboxed straight to int. The count query must return an int; a
            // null or a long result throws here.
            dic.Add(StringResources.GetString(1127947), (int)dbProject.GetSingle(StringResources.GetString(1127958) + strAnd));
            // Only the first table of each result set is kept, for both the sum query and the
            // total query.
            dic.Add(StringResources.GetString(1128047), dbProject.Query(sumSql).Tables[0]);
            dic.Add(StringResources.GetString(1128056), dbProject.Query(totalSql).Tables[0]);
            return dic;
        }
        #endregion
    }
}
