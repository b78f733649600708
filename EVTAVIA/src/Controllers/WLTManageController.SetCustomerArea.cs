/*
 * Assigns customers to an area staff member, reading them from a JSON request body and building
 * one SQL batch. For each customer code, the batch gets either an update of t_customerarchives or
 * a PROC_SetCustomerArea call, chosen by GetArchiveState, followed by a
 * PROC_CalculatePerformanceWLT call. The whole batch runs in a single ExecuteSql, and string
 * values pass through SqlEscapeQuotes first.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Model;
using BLL;
using DBUtility;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web.Http.Results;
using System.Net.Http.Headers;
using WLTGJ.Classes;
using System.IO;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 客户区域管理
        public ActionResult SetCustomeresArea()
        {
            try
            {
                // The body must be a JSON object with staffid and customerlist; a missing key
                // throws and ends in the catch.
                var stream = new StreamReader(this.HttpContext.Request.InputStream);
                string strs = stream.ReadToEnd();
                JObject jm = (JObject)JsonConvert.DeserializeObject(strs);

                //区域专员
                var workid = jm["staffid"].ToString();
                StringBuilder sbsql = new StringBuilder();
                var list = jm["customerlist"].Children();
                foreach (var item in list)
                {
                    // When the archive state is above zero, the existing row is updated with
                    // IsGeneralAgent=1 and the new AreaID; otherwise the procedure handles the
                    // assignment.
                    if (CustomerArchivesBLL.GetArchiveState(LoginUser.CompanyID, item["CustomerCode"].ToString(), DbConnectionName) > 0)
                        sbsql.Append(@"update  [OMSSecondStageDB].[dbo].[t_customerarchives] set IsGeneralAgent=1,AreaID='" + SqlEscapeQuotes(workid)
                            + "',UpdateDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "' where CustomerOrginalID ='" + SqlEscapeQuotes(item["CustomerCode"].ToString())
                            + "' ");
                    else
                        sbsql.Append(@" exec PROC_SetCustomerArea '" + SqlEscapeQuotes(workid)
                            + "','" + SqlEscapeQuotes(item["CustomerCode"].ToString())
                            + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            + "' ");

                    // The performance recalculation is appended for every customer, whichever
                    // branch ran above.
                    sbsql.AppendFormat(@" exec PROC_CalculatePerformanceWLT '{0}','{1}'", SqlEscapeQuotes(item["CustomerCode"].ToString()), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                // Any result above -1 counts as success, including zero affected rows.
                if (SQLHelper.Instance.GetDatabase(DbConnectionName).ExecuteSql(sbsql.ToString()) > -1)
                    return AjaxJsonResult("成功");
                else
                    return AjaxJsonResult("失败");
            }
            catch (Exception ex)
            {
                return AjaxJsonResult(CommonUtility.Common.ReturnErrorMessage(ex));
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, e.g. O'Brien becomes
        /// O''Brien; null is returned as null.
        /// </summary>
        private static string SqlEscapeQuotes(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
