/*
 * Serves controller actions over the DailyStyle, DailyStyleField and UserPlatform tables and
 * returns each result as JSON. Deleting a style is a soft delete that sets DeleteStatus to 'Y',
 * and restoring sets it back to 'N'; the list and the deleted-check query that flag. Queries are
 * built by string formatting, so every caller-supplied value goes through SqlEscape, or SqlInList
 * for comma-separated IDs, before it is placed in the SQL. Most loaded tables pass through
 * boolTable and then boolAppTable, with an IndexType value, before they are returned.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 删除或恢复系统预设日程
        /// <summary>
        /// 删除系统日程
        /// </summary>
        public string DeletedDailyStyle(string styleID)
        {
            WebResResult result = new WebResResult();
            // The TokenInvalide code stands as the failure code here; only a successful soft
            // delete replaces it with Success.
            result.code = (int)BusinessCode.TokenInvalide;
            try
            {
                if (!string.IsNullOrEmpty(styleID))
                {
                    // Counts rows whose LinkStyleID matches any of the given IDs, meaning other
                    // styles point at them; even one such reference blocks the whole batch.
                    string sqlStr = string.Format("select count(LinkStyleID) from DailyStyle where LinkStyleID in({0})", SqlInList(styleID));
                    int countChildNum = new DBHelperFactory().Create(DBConnection).ExecuteScalar(sqlStr).ToInt();
                    if (countChildNum > 0)
                    {
                        result.message = "该事件被其它事件引用，暂时不能删除！";
                    }
                    else
                    {
                        // Soft delete: rows stay in the table, so RestoreSystemDailyStyle can
                        // later flip DeleteStatus back.
                        sqlStr = string.Format("update DailyStyle set DeleteTime=now(),DeleteStatus='Y' where StyleID in ({0})", SqlInList(styleID));
                        int num = new DBHelperFactory().Create(DBConnection).ExecuteNonQuery(sqlStr);
                        // Zero affected rows, for example when no StyleID matches, is reported as
                        // a failure.
                        if (num > 0)
                        {
                            result.code = (int)BusinessCode.Success;
                            result.message = "删除成功！";
                        }
                        else
                        {
                            result.message = "删除失败！";
                        }
                    }
                }
                else
                {
                    result.message = "删除失败！";
                }
                return result.ModelToJson();
            }
            catch (Exception ex)
            {
                result.message = "删除失败！";
                // The exception text goes back to the caller in data, with a generic message.
                result.data = ex.Message;
                return result.ModelToJson();
            }
           
        }
        /// <summary>
        /// 系统预设事件
        /// </summary>
        public string GetSystemDailyList()
        {
            WebResResult result = new WebResResult();
            result.code = (int)BusinessCode.TokenInvalide;
            try
            {
                // Only rows with DeleteStatus 'N' are listed, newest modification first.
                string sqlStr = string.Format("select DailyStyle.* from DailyStyle where DeleteStatus='N' order by modifytime desc");

                result.code = (int)BusinessCode.Success;
                DataTable dt = new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlStr);
                result.data = boolAppTable(boolTable(dt), (int)IndexType.DailyList);

                return result.ModelToJson();
            }
            catch (Exception ex)
            {
                result.message = ex.Message;
                result.data = new DataTable();
                return result.ModelToJson();
            }
        }

        /// <summary>
        /// 恢复系统预设事件
        /// </summary>
        public string RestoreSystemDailyStyle(string styleID, string selectStyleID)
        {
            // The row must match both StyleID and SelectStyleID; restoring only clears the flag
            // and leaves DeleteTime as it is.
            string item = string.Format(@"UPDATE DailyStyle SET DeleteStatus = 'N' 
WHERE StyleID = '{0}' AND SelectStyleID = '{1}' ", SqlEscape(styleID), SqlEscape(selectStyleID));
            ResponseData result = new ResponseData();
            result.result = 1000;
            if (new DBHelperFactory().Create(DBConnection).ExecuteNonQuery(item) > 0)
            {
                // 1001 means at least one row was restored; 1000 means none matched.
                result.result = 1001;
            }
            else
            {
                result.result = 1000;
            }
            return result.ModelToJson();
        }

        /// <summary>
        /// 判断系统预设事件是否已删除
        /// </summary>
        public string BoolDefaultIfDeleted(string StyleID)
        {
            WebResResult result = new WebResResult();
            result.code = (int)BusinessCode.TokenInvalide;
            // Success means the style exists and is soft-deleted; a missing StyleID and an active
            // style both give the failure code.
            string sqlStr = "select count(StyleID) from DailyStyle where StyleID='" + SqlEscape(StyleID) + "' and DeleteStatus='Y'";
            if (new DBHelperFactory().Create(DBConnection).ExecuteScalar(sqlStr).ToInt() > 0)
            {
                result.code = (int)BusinessCode.Success;
            }
            return result.ModelToJson();
        }
        #endregion

        #region 改变事件属性列的顺序 2014-8-28 修改
        /// <summary>
        /// 通过事件的ID属性获取事件属性信息
        /// </summary>
        public string GetDailyStyleFieldOfStyleID(string styleID)
        {
            // An empty styleID gives a Failed result without any query.
            if (!string.IsNullOrEmpty(styleID))
            {
                string sqlSelect = "";
                string sqlWhere = "select LinkStyleID,StyleField from DailyStyle where StyleID='" + SqlEscape(styleID) + "'";
                DataTable dtLink = boolAppTable(boolTable(new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlWhere)), (int)IndexType.DailyStyleField);
                if (dtLink.Rows.Count > 0)
                {
                    // StyleField is read from the first matching DailyStyle row; if none matches
                    // it stays an empty string.
                    sqlSelect = dtLink.Rows[0]["StyleField"].ToString1();
                }
                // Fields defined directly on this style.
                sqlWhere = string.Format("select * from DailyStyleField where StyleID='{0}'", SqlEscape(styleID));
                DataTable dt = boolAppTable(boolTable(new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlWhere)), (int)IndexType.DailyStyleField);
                // Fields of the style that this one links to, found through its LinkStyleID in a
                // subquery.
                sqlWhere = string.Format("select * from DailyStyleField where StyleID in (select LinkStyleID from DailyStyle where StyleID='{0}')", SqlEscape(styleID));
                DataTable dtField = boolAppTable(boolTable(new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlWhere)), (int)IndexType.DailyStyleField);
                return new StyleFieldResult((int)BusinessCode.Success, sqlSelect, dt.ModelToJson(), dtField.ModelToJson()).ModelToJson();
            }
            else
            {
                return new StyleFieldResult((int)BusinessCode.Failed).ModelToJson();
            }
        }
        /// <summary>
        /// 通过事件的ID属性获取事件属性信息
        /// </summary>
        public string GetDailyFieldOfStyleID(string styleID)
        {
            WebResResult result = new WebResResult();
            result.code = (int)BusinessCode.TokenInvalide;
            try
            {
                // Unlike GetDailyStyleFieldOfStyleID, a null or empty styleID is still queried,
                // and SqlEscape turns null into an empty string.
                string sqlStr = string.Format("select * from DailyStyleField where StyleID='{0}'", SqlEscape(styleID));
                DataTable dt = boolAppTable(boolTable(new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlStr)), (int)IndexType.DailyStyleField);
                result.code = (int)BusinessCode.Success;
                result.data = dt;
                return result.ModelToJson();
            }
            catch (Exception ex)
            {
                result.message = ex.Message;
                return result.ModelToJson();
            }
        }
        /// <summary>
        /// 将DataTable的行和列颠倒一下
        /// </summary>
        public DataTable dtChangeRowAndCol(DataTable dt)
        {
            // Transposes the table: each StyleField value becomes a column name, and every other
            // column becomes one row whose cell i holds row i's value. For example, rows
            // (StyleField=A, Val=1) and (StyleField=B, Val=2) give columns A and B and a single
            // row 1, 2.
            DataTable dtResult = new DataTable();
            foreach (DataColumn dc in dt.Columns)
            {
                // StyleField must come before the other columns, because the later rows index into
                // the columns made here; if another column comes first and dt has rows, tmp[i] has
                // no column to write to.
                if (dc.ColumnName == "StyleField")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Duplicate StyleField values would make Columns.Add throw, since column
                        // names in a DataTable must be unique.
                        dtResult.Columns.Add(dt.Rows[i][dc].ToString1(), typeof(string));
                    }
                }
                else
                {
                    var tmp = dtResult.NewRow();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        tmp[i] = dt.Rows[i][dc].ToString1();
                    }
                    dtResult.Rows.Add(tmp);
                }
            }
            return dtResult;
        }
        #endregion

        /// <summary>
        /// 分页获取用户平台数据
        /// </summary>
        public string GetUserPlatformData(string platformName, string userSelect, int page, int pageSize)
        {
            ResponseData result = new ResponseData();
            result.result = 1000;
            try
            {
                // Each optional filter is appended as an extra "and" clause after "where 1=1", so
                // either, both or neither can apply.
                string sqlWhere = "";
                if (!string.IsNullOrEmpty(platformName))
                {
                    sqlWhere = sqlWhere + " and PlatformName='" + SqlEscape(platformName) + "'";
                }
                if (!string.IsNullOrEmpty(userSelect))
                {
                    sqlWhere = sqlWhere + " and (UserName like '%" + SqlEscape(userSelect) + "%')";
                }
                // The total ignores paging, so the client can work out the page count.
                string sqlCount = string.Format("select count(*) from UserPlatform where 1=1 {0}", sqlWhere);
                int total = new DBHelperFactory().Create(DBConnection).ExecuteScalar(sqlCount).ToInt();
                // Uses MySQL "limit offset,count" with a 1-based page; for example, page 3 with
                // pageSize 20 gives "limit 40,20".
                string sqlPage = string.Format("select * from UserPlatform where 1=1 {0} limit {2},{1}", sqlWhere, pageSize, (page - 1) * pageSize);
                DataTable dt = boolAppTable(boolTable(new DBHelperFactory().Create(DBConnection).ExecuteTable(sqlPage)), (int)IndexType.UserPlatform);
                result.data = dt;
                result.total = total;
                result.result = 1001;
                return result.ModelToJson();
            }
            catch (Exception ex)
            {
                result.message = ex.Message;
                return result.ModelToJson();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Backslashes are doubled before quotes are doubled, so a trailing backslash cannot
            // absorb the closing quote; for example, it\'s becomes it\\''s.
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的ID转换为安全的SQL IN列表
        /// </summary>
        private static string SqlInList(string ids)
        {
            // An empty input yields a single empty-string literal, so "in ('')" stays valid SQL.
            if (string.IsNullOrEmpty(ids))
            {
                return "''";
            }
            // Each comma-separated ID is trimmed of spaces and surrounding single quotes, escaped,
            // and re-quoted; for example, "a, 'b'" becomes 'a','b'.
            return string.Join(",", ids.Split(',').Select(id => "'" + SqlEscape(id.Trim().Trim('\'')) + "'"));
        }
    }
}
