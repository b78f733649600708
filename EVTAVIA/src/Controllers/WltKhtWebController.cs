/*
 * Passes customer-directory requests for product types, users and grading levels to a service or
 * to SQL, and returns each result as a JSON string. Paged lists come back through a row count
 * passed by reference. Most actions turn an exception into an error result with ErrCode 1, but
 * BoolKHTPtypeHaveSon and GetKHTUserLimitTeamWithLimitName have no catch, so their exceptions
 * reach the caller. Grading names are spliced into SQL text only after EscapeSql doubles their
 * single quotes.
 */
using DBUtility;
using Model;
using static Model.WltKhtModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using WLTGJ.Classes;
using WLTGJ.common;

namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 检查是否为服务器IP
        /// </summary>
        /// <param name="WeChatWebUrl"></param>
        /// <returns></returns>
        public string TestServerIP(string WeChatWebUrl)
        {
            string rinfo = "";
            try
            {
                // The trailing slash is trimmed before the path is appended, so the two never meet
                // as a double slash. A bare host with a trailing slash becomes the http scheme
                // plus host plus path. A value starting with https is kept as it is, because it
                // also starts with http.
                WeChatWebUrl = WeChatWebUrl.TrimEnd('/');
                if (!WeChatWebUrl.StartsWith("http"))
                {
                    WeChatWebUrl = "http://" + WeChatWebUrl;
                }
                WeChatWebUrl = WeChatWebUrl + "<server-ip-path>";
                rinfo = Common.GetIP(WeChatWebUrl);
                // Only this exact reply from GetIP counts as a mismatch and yields ErrCode 1; any
                // other reply is reported as a match with ErrCode 0.
                if (rinfo == "<mismatch>")
                {
                    return Common.JsonReturn(new WebResResult(1, "", "服务器IP与机构服务器IP不一致，请重写选择"));
                }
                return Common.JsonReturn(new WebResResult(0, "", "服务器IP与机构服务器IP一致"));
            }
            catch (Exception ex)
            {
                return Common.JsonReturn(new WebResResult(1, ex.ToString(), "服务器IP与机构服务器IP一致"));
            }
        }


        /// <summary>
        /// 获取客户通账户类型名称
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetKHTPtype(GetKHTPtypeModel model)
        {
            try
            {
                // The service fills Totallines through the ref argument, and DataTable2String
                // returns it beside the rows so the client can page through them.
                int Totallines = 0;
                DataTable dt = WlKhtSer.GetKHTPtype(AdminInfo, model, ref Totallines, PageInfo);
                return Common.JsonReturn(Common.DataTable2String(0, "", dt, Totallines));
            }
            catch (Exception ex)
            {
                return Common.JsonReturn(new WebResResult(1, ex.ToString(), "系统错误"));
            }
        }



        /// <summary>
        /// 判断是否有下级账户
        /// </summary>
        /// <param name="ParID"></param>
        /// <param name="From"></param>
        /// <returns></returns>
        public string BoolKHTPtypeHaveSon(string ParID, string From)
        {
            // The service's string is passed through unchanged and nothing here catches its
            // exceptions.
            string strr = WlKhtSer.BoolKHTPtypeHaveSon(AdminInfo, ParID, From, PageInfo);
            return strr;
        }

        /// <summary>
        /// 构造客户通基础信息权限参数
        /// </summary>
        public void InitKHTBaseInfoRight(Model.Web_Query.InitKHTBaseInfoRightModel data)
        {
            try
            {
                IDataParameter[] parameters = new IDataParameter[] {
                    new DBHelperOra.ParameterOra("UserCode", ""),
                    new DBHelperOra.ParameterOra("Areaname", ""),
                    new DBHelperOra.ParameterOra("Datastring", Common.Serialize(data)),
                    new DBHelperOra.ParameterOra("Xmldata", data.BaseInfoRight)
                    };
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 获取客户通用户
        /// </summary>
        /// <param name="data">客户通用户mode</param>
        /// <returns></returns>
        public string GetKHTUser(GetKHTUserModel data)
        {
            try
            {
                int Totallines = 0;
                DataTable resultdt = WlKhtSer.GetKHTUser(AdminInfo, data, ref Totallines, PageInfo);
                return Common.JsonReturn(Common.DataTable2String(0, "WebSys2g01", resultdt, Totallines));
            }
            catch (Exception ex)
            {
                return Common.JsonReturn(new WebResResult(1, ex.ToString()));
            }
        }

        /// <summary>
        /// 修改自己的基本信息
        /// </summary>
        /// <returns></returns>
        public string ChangeBaseInfoByVisitor()
        {
            WebResResult result = new WebResResult();
            // ErrCode starts at 1 and is cleared only after the stored procedure returns, so any
            // exception leaves the failure code set alongside the exception text.
            result.ErrCode = 1;
            try
            {
                using (DbContext db = new DbContext(Common.ConnectionString, PageInfo))
                {
                    string strSql = string.Format(Query_CommCmd.Admin_Auth_ChangeBaseInfoByVisitor);
                    DataTable tables = DBHelperOra.ExecuteDataTable(db, strSql, null, null, null, CommandType.StoredProcedure);
                    result.ResultValue = tables;
                    result.ErrCode = 0;
                    return Common.JsonReturn(result);
                }
            }
            catch (Exception ex)
            {
                result.ErrMessage = ex.ToString();
                return Common.JsonReturn(result);
            }
        }

        /// <summary>
        /// 获取往来账户客户通用户
        /// </summary>
        /// <param name="model">往来账户客户通用户mode</param>
        /// <returns></returns>
        public string GetKHTUserPtype(GetKHTUserPtypeModel model)
        {
            try
            {
                int Totallines = 0;
                DataTable resultdt = WlKhtSer.GetKHTUserPtype(AdminInfo, model, ref Totallines, PageInfo);
                return Common.JsonReturn(Common.DataTable2String(0, "", resultdt, Totallines));
            }
            catch (Exception ex)
            {
                return Common.JsonReturn(new WebResResult(1, ex.ToString(), "系统错误"));
            }
        }

        /// <summary>
        /// 获取往来客户分级
        /// </summary>
        public string GetKHTUserLimitTeam(string TeamID)
        {
            // The tree is always built from the business root.
            List<object> list = GetKHTLimitTree("business");
            return Common.JsonReturn(list);
        }

        /// <summary>
        /// 得到机构层次树
        /// </summary>
        /// <returns></returns>
        public List<object> GetKHTLimitTree(string TeamID)
        {
            List<object> list = new List<object>();
            // A null or empty team falls back to the business root.
            if (string.IsNullOrEmpty(TeamID))
            {
                TeamID = "business";
            }
            string strSql = string.Format(Query_CommCmd.GetKHTUserLimitTeam, EscapeSql(TeamID));
            DataTable dtKHTTree = new DbHelperSQL().UseParameter(PageInfo).ExecuteDataSet(strSql).Tables[0];
            // Each row with haschildren equal to Y recurses with its own limitname as the next
            // TeamID. The tree's depth therefore follows the data, and the recursion ends at a
            // level where no row is marked Y.
            foreach (DataRow author in dtKHTTree.Rows)
            {
                if (author["haschildren"].ToString() != "Y")
                {
                    list.Add(new { id = author["limitname"].ToString(), text = author["limitname"].ToString() });
                }
                else
                {
                    // The @ prefix allows the keyword checked as a property name, so the
                    // serialized node carries a checked flag. Leaf nodes carry neither this flag
                    // nor a children list.
                    list.Add(new { @checked = false, id = author["limitname"].ToString(), text = author["limitname"].ToString(), children = GetKHTLimitTree(author["limitname"].ToString()) });
                }
            }
            return list;
        }

        /// <summary>
        /// 获取往来客户分级的信息
        /// </summary>
        public string GetKHTUserLimit(GetKHTUserLimitModel model)
        {
            try
            {
                // The status and the name fill the command's placeholders in that order, each with
                // its quotes doubled first.
                string strSql = string.Format(Query_CommCmd.GetKHTUserLimit, EscapeSql(model.LimitStat), EscapeSql(model.LimitName));
                DataTable resultdt = new DbHelperSQL().UseParameter(PageInfo).ExecuteDataSet(strSql).Tables[0];
                // This overload passes no total, unlike the paged lists above.
                return Common.JsonReturn(Common.DataTable2String(0, "", resultdt));
            }
            catch (Exception ex)
            {
                return Common.JsonReturn(new WebResResult(1, ex.ToString(), "系统错误"));
            }
        }


        /// <summary>
        /// 根据分级名称获取往来客户分级
        /// </summary>
        public string GetKHTUserLimitTeamWithLimitName(string LimitName)
        {
            string strSql = string.Format(Query_CommCmd.GetKHTUserLimitTeamWithLimitName, EscapeSql(LimitName));
            DataTable dtKHTTree = new DbHelperSQL().UseParameter(PageInfo).ExecuteDataSet(strSql).Tables[0];
            return Common.JsonReturn(dtKHTTree);
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubling quotes keeps a value inside its SQL string literal, so a'b becomes a''b. A
            // null value stays null, and string.Format then writes it as empty text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
