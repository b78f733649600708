/*
 * Serves daily work bills as JSON. GetDailyQueryDate builds one filter from the request values and
 * uses it three ways: for a row count, for one page of rows, and for an unpaged list of bill ids
 * with search text. When exporting, it also adds image links to each row. GetDailyImage returns
 * one bill's rows, with file paths turned into site URLs where the file exists on disk.
 * GetWorkDailyStyleConfig runs two fixed queries and returns both tables. Each method gets its
 * database helper from GetBD, and the first two turn any exception into a code -1 reply instead of
 * throwing it.
 */
using DBUtility;
using System;
using System.Data;
using System.IO;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// Needs a styleID, or it returns code -1 with a message. Otherwise the reply carries code
        /// 0, the total count, the requested page of rows, and a list of every matching bill id.
        /// </summary>
        public string GetDailyQueryDate(string beginDate, string endDate, string styleID, string submitUser, string ifExportExcel, int page, int pageSize)
        {
            // The -1 code is used only by the missing-style branch and the catch block; the
            // success path serializes its own anonymous object.
            ResponseData responseData = new ResponseData();
            responseData.Code = -1;
            string result;
            try
            {
                string text = "";
                if (!string.IsNullOrEmpty(styleID))
                {
                    // Style is required, so the filter always begins with WHERE and later
                    // conditions can simply append AND. Single quotes are doubled so each value
                    // stays inside its SQL literal.
                    text = string.Concat(text, " where t.billType = '", styleID.Replace("'", "''"), "'");
                    // The date range applies only when both bounds are present; a single bound is
                    // ignored. BETWEEN includes both ends.
                    bool flag = !string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate);
                    if (flag)
                    {
                        string[] kv = { text, " and t.createDate between '", beginDate.Replace("'", "''"), "' and '", endDate.Replace("'", "''"), "'" };
                        text = string.Concat(kv);
                    }
                    bool flag2 = !string.IsNullOrEmpty(submitUser);
                    if (flag2)
                    {
                        // Matches the value anywhere in the employee name.
                        text = string.Concat(text, " and t.empName like '%", submitUser.Replace("'", "''"), "%'");
                    }
                    string text2 = " t.BillID,t.BillType,t.BillTypeName,t.BillTitle,t.MainForID,t.MainForNo,t.MainForName,t.WorkID,t.searchinfo ";
                    string text3 = " from dbo.T_WLTG_ZHGL_WorkDaily t ";
                    // TotalAdmin gets a different column list and an inner join on the project
                    // table, so bills with no matching project drop out of both the count and the
                    // page.
                    bool flag3 = this.RoleType == "TotalAdmin";
                    if (flag3)
                    {
                        text2 = " t.billid,t.billtyepenamehz,t.BillType,t.Project_ID,t.MainForID,t.MainForName,t.company_ID,t.searchinfo ";
                        text3 = " from dbo.T_WLTG_ZHGL_WorkDaily t INNER JOIN T_WLTG_ZHGL_XMSETInfo X ON T.Project_ID = X.BILLID ";
                    }
                    // The count wraps the same select the page uses, so the total agrees with the
                    // paged rows. {0} is the filter, {1} the columns, {2} the FROM clause.
                    string sql = string.Format("select count(1) from (select {1}{2}{0}) c", text, text2, text3);
                    int num = (int)WLTCommon.NewIBD(this.GetBD()).GetSingle(sql);
                    // Row bounds are 1-based and inclusive: page 2 with pageSize 20 gives rows 21
                    // to 40. Page 0 with pageSize 20 gives -19 to 0, which matches nothing.
                    object[] para = new object[]
                    {
                        text,
                        text2,
                        text3,
                        (page - 1) * pageSize + 1,
                        page * pageSize
                    };
                    // Rows are numbered newest createDate first before the page window is cut.
                    string text4 = string.Format("select * from (select row_number() over (order by t.createDate desc) as rowNum,{1}{2}{0}) p where p.rowNum between {3} and {4}", para);
                    // This list uses only the base table and the filter, without the TotalAdmin
                    // join or paging, so it can include bills outside the current page.
                    string sql2 = string.Format("select t.billid,t.SearchInfo from dbo.T_WLTG_ZHGL_WorkDaily t {0}", text);
                    DataTable dataTable = WLTCommon.NewIBD(this.GetBD()).Query(text4).Tables[0];
                    // Only the exact text "true" turns on image collection.
                    bool flag4 = ifExportExcel == "true";
                    if (flag4)
                    {
                        // Images holds comma-joined URLs with a trailing comma, or an empty string
                        // when no file exists.
                        dataTable.Columns.Add("Images", typeof(string));
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // Runs one extra query for each row of the page.
                            string sql3 = string.Format("select * from [V_WLTGJ_dailyProjectNameList] WHERE MainID = '{0}'", Convert.ToString(dataRow["BillID"]).Replace("'", "''"));
                            DataTable dataTable3 = WLTCommon.NewIBD(this.GetBD()).Query(sql3).Tables[0];
                            string text5 = "";
                            foreach (DataRow row in dataTable3.Rows)
                            {
                                // Existence is checked on the physical path under UploadFiles;
                                // rows whose file is missing add nothing.
                                bool flag5 = System.IO.File.Exists(this.Server.MapPath("~/UploadFiles/" + Convert.ToString(row["FilePath"])));
                                if (flag5)
                                {
                                    text5 = string.Concat(text5, this.Url.Content("~/UploadFiles/" + Convert.ToString(row["FilePath"])), ",");
                                }
                            }
                            dataRow["Images"] = text5;
                        }
                    }
                    DataTable dataTable2 = WLTCommon.NewIBD(this.GetBD()).Query(sql2).Tables[0];
                    result = JSONHelper.ObjectToJson(new
                    {
                        code = 0,
                        count = num,
                        rows = dataTable,
                        list = dataTable2
                    });
                }
                else
                {
                    // Returned with code -1 when no style was given.
                    responseData.Message = "根据单据样式获取计日工计件工相关信息";
                    result = JSONHelper.ObjectToJson(responseData);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes into the reply.
                responseData.Message = ex.ToString();
                result = JSONHelper.ObjectToJson(responseData);
            }
            return result;
        }

        public string GetDailyImage(string BillID)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Code = -1;
            string result;
            try
            {
                // A null BillID is treated as an empty id.
                string sql = string.Format("select * from dbo.V_WLTG_ZHGL_WorkDaily where BillID = '{0}'", (BillID ?? "").Replace("'", "''"));
                DataTable dataTable = WLTCommon.NewIBD(this.GetBD()).Query(sql).Tables[0];
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Rows whose file is missing keep the stored relative path, so one reply can
                    // mix URLs and raw paths.
                    bool flag = System.IO.File.Exists(this.Server.MapPath("~/UploadFiles/" + Convert.ToString(dataRow["FilePath"])));
                    if (flag)
                    {
                        dataRow["FilePath"] = this.Url.Content("~/UploadFiles/" + Convert.ToString(dataRow["FilePath"]));
                    }
                }
                // Code 0 is set even when the table is empty.
                webResResult.Code = 0;
                webResResult.result = dataTable;
                result = JSONHelper.ObjectToJson(webResResult);
            }
            catch (Exception ex)
            {
                webResResult.Message = ex.ToString();
                // On failure the result field holds fixed text instead of a table.
                webResResult.result = "智慧工地-计日工照片异常";
                result = JSONHelper.ObjectToJson(webResResult);
            }
            return result;
        }

        public string GetWorkDailyStyleConfig()
        {
            // There is no try block here, so any exception reaches the caller.
            DbHelperSQL dbHelperSQL = WLTCommon.NewIBD(this.GetBD());
            string sql = "select '' ";
            // string.Format with an empty argument array returns the text as written, since it
            // contains no placeholders.
            string sql2 = string.Format("select * from V_FillEmpNo where FillEmpNo =", new object[0]);
            DataTable dt = DbHelperSQL.Query(dbHelperSQL, sql);
            DataTable dt2 = DbHelperSQL.Query(dbHelperSQL, sql2);
            string result = JSONHelper.ObjectToJson(new
            {
                code = 0,
                data = new
                {
                    dailyCFG = dt,
                    pieceCFG = dt2
                }
            });
            return result;
        }
    }
}
