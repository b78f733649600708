/*
 * Backs the courier-line screens: importing a waybill template sheet, deleting a line, reading and
 * saving the couriers assigned to a line, looking up line names by courier id, and removing one
 * courier from a line. Reads go through WebQueryHelp with the request's API token and log URL.
 * Writes run SQL through DbHelperSQL against StandardLine and StandardBtype, where StandardBtype
 * rows point to their line through LodeID. Each method builds a WebResResult, returns it as JSON
 * text and turns any exception into an error message rather than letting it escape.
 */
using Model;
using static Model.Web_Query;
using BLL;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using DBUtility;
using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using System.Web.Configuration;

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        /// <summary>
        /// 面单导入Excel上传
        /// </summary>
        /// <returns></returns>
        public string LodeTemplateImportExcel(Model.Web_Query.LodeTemplateImportExcelModel data)
        {
            // Every method here starts res at -1 and sets it to 0 only in its success branch, so
            // any early return or caught exception reports failure.
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            try
            {
                DateTime t = (DateTime.Now);

                // One timestamp is logged before the upload and one after it, so the two log
                // entries bracket the upload call.
                WebCmmUtility.WebLog(t.ToString("yyyy-MM-dd HH:mm:ss"));
                if (data.ExcelRows.Count > 0)
                {
                    // The first row, after trimming, must read exactly "面单模板", and at least one
                    // more row must follow it. Any other first row, or a sheet holding only that
                    // title row, is rejected as a format error.
                    if (data.ExcelRows[0].Trim() != "面单模板" || data.ExcelRows.Count == 1)
                    {
                        result.msg = "文件格式错误";//代码文件格式错误
                        return WebCmmUtility.toJson(result);
                    }
                    //去掉表头
                    if (data.ExcelRows[0].Trim() == "面单模板")
                    {
                        // The title row is removed here, so only data rows reach UploadExcel.
                        data.ExcelRows.RemoveRange(0, 1);
                    }
                    //上传Excel
                    string filepath = WebQuery_BillInfoDetail_BLL.UploadExcel(GetApiToken(this.Request), data, GetLogWebUrl(this.Request));
                    t = (DateTime.Now);
                    WebCmmUtility.WebLog(t.ToString("yyyy-MM-dd HH:mm:ss"));
                    // On success the string from UploadExcel is returned as it is, not wrapped in
                    // a WebResResult. Callers therefore get a different response shape on success
                    // than on failure.
                    return filepath;
                }
                else
                {
                    // An empty row list gets the same format-error message as a wrong title row.
                    result.msg = "文件格式错误";//代码文件格式错误
                    return WebCmmUtility.toJson(result);
                }
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "上传失败";
                return WebCmmUtility.toJson(result);
            }
        }


        /// <summary>
        /// 删除线路
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        public string DeleteLine(string Num)
        {
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            try
            {
                // Num is bound once as @ID and is used both as StandardBtype.LodeID and as
                // StandardLine.ID.
                SqlParameter[] cmdParms = {
                    new SqlParameter("@ID",Num)
                };
                // The courier assignments under the line are deleted before the line itself. All
                // statements go to the database as one batch that shares the single @ID parameter.
                var sql = string.Format("delete from StandardBtype where LodeID = @ID;");
                sql = sql + string.Format("delete from StandardLine where ID = @ID;");
                var deleteSql = sql;
                var timeSql = "update StandardLine set UpdateTime = '{0}' where ID = @ID;";
                DateTime now = (DateTime.Now);
                // The current time is written into the SQL text as a literal in yyyy-MM-dd
                // HH:mm:ss form rather than passed as a parameter.
                sql = deleteSql + string.Format(timeSql, now.ToString("yyyy-MM-dd HH:mm:ss"));
                sql = sql + string.Format("select @@ROWCOUNT;");
                // A result above zero counts as a successful delete. Anything else returns the
                // "nothing deleted" message with res still -1.
                if (DbHelperSQL.ExecuteSql(LocalSqlDbInfo, sql, cmdParms) > 0)
                {
                    result.res = 0;
                    result.msg = "删除成功";
                }
                else
                {
                    result.msg = "没有删除数据";
                }
                return WebCmmUtility.toJson(result);
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "没有删除数据";
                return WebCmmUtility.toJson(result);
            }
        }

        /// <summary>
        /// 获取线路数据
        /// </summary>
        /// <returns></returns>
        public string GetLineBtypeData(Model.Web_Query.GetLineBtypeDataModel data)
        {
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            try
            {  //通过API
                // The API call's result becomes Data exactly as returned, with no filtering in
                // this method.
                var q = WebQueryHelp.GetLineBtypeData(GetApiToken(this.Request), data, GetLogWebUrl(this.Request));
                result.Data = q;
                result.res = 0;
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "获取线路数据失败";
            }
            return WebCmmUtility.toJson(result);
        }


        /// <summary>
        /// 保存快递员线路数据
        /// </summary>
        /// <returns></returns>
        public string SaveBtypeUnderLine(Model.Web_Query.SaveBtypeUnderLine data)
        {
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            try
            {
                // @LodeID is shared by the delete and by every insert. Each courier gets its own
                // numbered parameter, for example @BtypeID0, @BtypeID1.
                List<SqlParameter> cmdParms = new List<SqlParameter> {
                    new SqlParameter("@LodeID",data.LodeID)
                };
                // The line's assignments are replaced wholesale: all existing rows are deleted,
                // then the posted list is inserted in the same batch. An empty list therefore just
                // clears the line.
                var sql = string.Format("delete from StandardBtype where LodeID = @LodeID;");
                int index = 0;
                foreach (var item in data.BtypeUnderLine)
                {
                    // Sort is written into the SQL as a literal one higher than the posted value,
                    // so a posted Sort of 0 is stored as 1.
                    sql = sql + string.Format("insert into StandardBtype(LodeID,BtypeID,Sort) values(@LodeID,@BtypeID{0},{1});", index, (object)(item.Sort + 1));
                    cmdParms.Add(new SqlParameter("@BtypeID" + index, item.BtypeID));
                    index++;
                }
                int i = DbHelperSQL.ExecuteSql(LocalSqlDbInfo, sql, cmdParms.ToArray());
                // If the list is empty and the line had no rows, nothing is affected, and the
                // no-update message is returned even though the request was valid.
                if (i > 0)
                {
                    result.res = 0;
                    result.msg = "设置成功";
                }
                else
                {
                    result.msg = "没有更新数据";
                }
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "没有更新数据";
            }
            return WebCmmUtility.toJson(result);
        }

        /// <summary>
        /// 通过BtypeID获取他对应的线路名称
        /// </summary>
        /// <returns></returns>
        public string GetBtypeLine_BtypeID(string[] BtypeIDs)
        {
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            try
            {
                // The courier ids go to the API as given. One request can look up the lines for
                // several couriers.
                var q = WebQueryHelp.GetStandardLineBtypeData(GetApiToken(this.Request), BtypeIDs, GetLogWebUrl(this.Request));
                result.Data = q;
                result.res = 0;
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "获取线路名称失败";
            }
            return WebCmmUtility.toJson(result);
        }

        /// <summary>
        /// 删除路线底下快递员
        /// </summary>
        /// <returns></returns>
        public string DeleteBtypeLine(string BtypeID, string LodeID)
        {
            BLL.WebResResult result = new BLL.WebResResult();
            result.res = -1;
            //构建返回的表格
            DataTable q = new DataTable();
            SqlParameter[] cmdParms = null;
            try
            {
                // The existence check runs on its own connection. The using block closes it before
                // the delete starts.
                using (var y = new DbHelperSQL().Open())
                {
                    // This lookup builds SQL literals instead of parameters. A null id becomes an
                    // empty string and each single quote is doubled, so ab'c becomes ab''c. Only
                    // the number of rows returned is used, not Std0 or Std30.
                    var sql = string.Concat("Select Std0,Std30 FROM StandardBtype WHERE LodeID = '", (LodeID ?? "").Replace("'", "''"), "' AND BtypeID = '", (BtypeID ?? "").Replace("'", "''"), "'");
                    q = DbHelperSQL.ExecuteDataTable(y, sql, null, null, null, System.Data.CommandType.Text);
                }
                //参数初始化
                cmdParms = new[] {new SqlParameter("@LodeID",LodeID)
                                 , new SqlParameter("@BtypeID",BtypeID),};
                //判断是否存在数据
                if (q.Rows.Count > 0)
                {
                    //有数据就删除
                    string sqlFormat = "delete from  StandardBtype where LodeID = @LodeID and BtypeID = @BtypeID;update StandardLine set UpdateTime = '{0}' where ID = @LodeID";
                    string deleteSql;
                    DateTime startTime = (DateTime.Now);
                    // The courier's row is deleted and the parent line's UpdateTime is stamped in
                    // one batch. The time is inserted as text through {0}.
                    deleteSql = string.Format(sqlFormat, startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    if (DbHelperSQL.ExecuteSql(LocalSqlDbInfo, deleteSql, cmdParms) > 0)
                    {
                        result.res = 0;
                        result.msg = "删除成功";
                    }
                    else
                    {
                        result.msg = "没有删除数据";
                    }
                }
                else
                {
                    // When no matching assignment exists, no delete is attempted and res stays -1.
                    result.res = -1;
                    result.msg = "未找到该线路未删除任何数据";
                }
            }
            catch (Exception ex)
            {
                result.errmsg = WebCmmUtility.GetSysException(ex);
                result.msg = "没有删除数据";
            }
            return WebCmmUtility.toJson(result);
        }
    }
}
