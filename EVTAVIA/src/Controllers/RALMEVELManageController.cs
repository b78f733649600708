/*
 * Shows and serves a business report data table, and updates one report setting by running a
 * concatenated command text through operationDB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using Model;
using Newtonsoft.Json;
using EVTAVIA;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        public ActionResult BillTypes()
        {
            DataTable ds = BusinessReportFormsDataSource("");
            ViewBag.gjs = ds;
            return View();
        }

        public string GetBusinessReportDataSource()
        {
            WebResResult result = new WebResResult();
            DataTable tablegjs = BusinessReportFormsDataSource("");
            result.SetData(tablegjs);
            return Application.Jsonp(tablegjs);

        }
        public string UpdateReportData(string typename, string typevalues)
        {
            string[] p = new string[5];
            p[0] = "@id";
            p[1] = "'" + EscapeSql(typevalues) + "'";
            p[2] = "@runmode";
            p[3] = "'" + EscapeSql(typename) + "'";
            p[4] = "@type=5";
            string sql = string.Concat(p);
            if (operationDB.ExecuteNonQuery(sql) > 0)
            {
                return "更新成功！";
            }
            return "更新失败！";
        }
        public ActionResult Price()
        {
            return View();
        }

        /// <summary>
        /// Null passes through, and string concatenation then treats it as empty text between the
        /// quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
