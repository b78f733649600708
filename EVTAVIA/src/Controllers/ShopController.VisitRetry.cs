/*
 * Serves shop-side controller actions. It reads an Excel worksheet into a DataTable through OLE
 * DB, streams a template workbook as a download, renders two views, and previews or saves a
 * rescheduled retry visit for a list of customers. Preview and save both read nowDateTime,
 * visitTime and customerList from the request and turn the gap between the two times into whole
 * days. Preview passes that to a stored procedure. Save first counts matching history rows and
 * updates the retry table only if there are any. Both actions catch every exception and return its
 * message as plain content, so callers must tell success from error by the response text.
 */
using DBUtility;
using Model;
using System;
using System.Text;
using System.Web.Mvc;
using System.IO;
using NPOI.HSSF.UserModel;
using System.Data.OleDb;
using System.Configuration;
using System.Data;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using Dapper;

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        /// <summary>
        /// Fills the ExcelConn connection-string template with the path as {0} and "NO" as {1},
        /// then returns the first table of the filled DataSet; the finally block disposes the
        /// connection even when opening or reading throws.
        /// </summary>
        public DataTable ReadExcelToTable(string path)
        {
            //连接字符串
            FileInfo file = new FileInfo(path);
            string fileType = file.Extension;
            string connectionString = string.Format(ConfigurationManager.ConnectionStrings["ExcelConn"].ConnectionString, path, "NO");
            if (fileType == ".xls")
                connectionString = string.Format(ConfigurationManager.ConnectionStrings["ExcelConn"].ConnectionString, path, "NO");
            else if (fileType == ".xlsx")
                connectionString = string.Format(ConfigurationManager.ConnectionStrings["ExcelConn"].ConnectionString, path, "NO");
            else
                connectionString = string.Format(ConfigurationManager.ConnectionStrings["ExcelConn"].ConnectionString, path, "NO");


            //Excel for OLEDB 连接对象
            OleDbConnection conn = new OleDbConnection(connectionString);
            try
            {
                conn.Open();

                // Restricting the schema query to type "Table" lists the worksheets; if the
                // workbook has none, Rows[0] throws IndexOutOfRangeException.
                DataTable dtSheetName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
                string SheetNam = dtSheetName.Rows[0]["TABLE_NAME"].ToString();
                //Excel for OLEDB 数据适配器
                OleDbDataAdapter odda = new OleDbDataAdapter("SELECT * FROM [" + SheetNam + "A1:Z1000]", connectionString);
                DataSet ds = new DataSet();
                odda.Fill(ds);//填充方法
                // A single SELECT fills exactly one table, so Tables[0] holds the sheet data.
                return ds.Tables[0];
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
        }

        // GET: /Shop/DownLoadExcel 下载模版Excel
        public ActionResult DownLoadExcel()
        {
            //文件保存目录路径
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "/Doc/";
            string ext = "xls";
            // FileInfo.Length throws FileNotFoundException if ImportMode.xls is absent from the
            // Doc folder.
            FileInfo file = new FileInfo(path + "ImportMode" + "." + ext);
            Response.Clear();
            Response.Buffer = true;
            Response.Charset = "GB2312";//设置字符集为GB2312，解决乱码问题
            Response.ContentEncoding = System.Text.Encoding.UTF8;
            Response.AppendHeader("Content-Disposition", "attachment;filename=ImportMode.xls");

            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Length", file.Length.ToString());
            Response.WriteFile(file.FullName);
            Response.Flush();
            // Response.End stops the request after the file bytes are flushed, so the empty
            // Content result below only satisfies the return type.
            Response.End();

            return Content("");
        }

        public ViewResult V_PeriodicCycle()
        {
            ViewBag.Id = Request.QueryString["Id"];
            return View();
        }
        public ViewResult V_VisitRetry()
        {
            // Retry rows are scoped to the logged-in user's group and company.
            DataTable result = ShopBll.V_VisitRetry(LoginUser.GROUPID, LoginUser.COMPANYID);
            ViewBag.RetryList = result;
            return View();
        }

        public ActionResult GetRetryVisitPreview()
        {
            try
            {
                DateTime nowDateTime = Convert.ToDateTime(this.Request.Params["nowDateTime"]);
                DateTime visitTime = Convert.ToDateTime(this.Request.Params["visitTime"]);
                string customerList = this.Request.Params["customerList"];
                // The cast truncates toward zero, so a 71-hour gap (2.96 days) becomes 2 and a gap
                // of -1.5 days becomes -1.
                int days = (int)(visitTime - nowDateTime).TotalDays;
                DbHelperSQL db = new DbHelperSQL(PubConstant.GetConnectionString("ConnectionShopString"), LoginUser.COMPANYID);
                // The flat array lists each parameter name followed by its value, with the time
                // formatted as yyyy-MM-dd HH:mm:ss.
                string[] parametersArr = { "@COMPANYID", days.ToString(), "@NOWTIME", nowDateTime.ToString("yyyy-MM-dd HH:mm:ss"), "@CLIENTID", customerList };
                DataTable dt = db.ExecProcII("Get_CenRetryVisitPreview", parametersArr).Tables[0];
                return Content(DataToJson.Serialize(dt));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        public ActionResult SaveVisitRetry()
        {
            try
            {
                DateTime nowDateTime = Convert.ToDateTime(this.Request.Params["nowDateTime"]);
                DateTime visitTime = Convert.ToDateTime(this.Request.Params["visitTime"]);
                string customerList = this.Request.Params["customerList"];
                int days = (int)(visitTime - nowDateTime).TotalDays;
                using (DbContext context = new DbContext(PubConstant.GetConnectionString("ConnectionShopString"), LoginUser.COMPANYID))
                {
                    var para = new { CREATEDATETIME = nowDateTime.ToString("yyyy-MM-dd HH:mm:ss"), CLIENTIDS = customerList };
                    // Counts history rows for the listed clients whose BEGINTIME to ENDTIME window
                    // contains the submitted time, with ISVISIT=0 and VISITSTATUS=2.
                    var sql = @"select count(1) from Opr_C_ClientsHistory ch WITH(NOLOCK)
            where ch.CLIENTID in(SELECT short_value FROM dbo.splitstr(@CLIENTIDS)) and @CREATEDATETIME between ch.BEGINTIME and ch.ENDTIME
            and ch.ISVISIT=0 and ch.VISITSTATUS=2";

                    // A count of zero skips the update and falls through to the "no adjustable
                    // customers" message.
                    if (DapperExtensions.ExecuteSingle<int>(context, 0, sql, para, null, null, CommandType.Text) > 0)
                    {
                        // Applies the same history filter through a join, setting RETRYPERIOD to
                        // the day count and FUTURETIME to visitTime on each matching retry row.
                        sql = @"update rt set rt.RETRYPERIOD=@RETRYPERIOD,rt.FUTURETIME=@FUTURETIME from Opr_C_RetryVisit_V2 rt WITH(NOLOCK)
            inner join Opr_C_ClientsHistory ch WITH(NOLOCK) on ch.CLIENTID=rt.CLIENTID and ch.ISVISIT=0 and ch.VISITSTATUS=2
            where ch.CLIENTID in(SELECT short_value FROM dbo.splitstr(@CLIENTIDS))  and @CREATEDATETIME between ch.BEGINTIME and ch.ENDTIME";

                        // Execute returns the affected row count; zero, for instance when no retry
                        // row exists for the matched clients, yields the failure message.
                        if (context.Execute(sql, new
                        {
                            RETRYPERIOD = days,
                            FUTURETIME = visitTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            CREATEDATETIME = para.CREATEDATETIME,
                            CLIENTIDS = customerList
                        }, null, null, CommandType.Text) > 0)
                        {
                            return Content("success");
                        }
                        else
                        {
                            return Content("操作失败！");
                        }
                    }
                    return Content("没有可调整的重访客户！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
    }
}
