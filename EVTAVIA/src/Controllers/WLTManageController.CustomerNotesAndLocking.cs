/*
 * Serves the customer-note pages and keeps per-customer rows in vt_customer_lode, with a mirror in
 * vt_customer_lode_his, through DbHelperSQL bound to Public.pm.ConnectionString_vt and DbName.
 * Note listing is handed to Editions.Web() and returned as JSON for a paged table. The lode
 * actions first query the current rows, then build a multi-statement SQL batch that either updates
 * or inserts, and run it in one ExecuteSql call. Parameter values come from BasePartyId and Param
 * via CreateLodeParameter, and results are plain text messages, with exceptions turned into text
 * by Public.OutMessage.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Text;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Model;
using BLL;
using DBUtility;
using System.Data.SqlClient;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 维系通管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {

        #region 客户经理便签
        /// <summary>
        /// 客户便签列表
        /// </summary>
        /// <returns></returns>
        public ViewResult CusNoteList()
        {
            // CusId is set only when a party id is present; otherwise the view receives no CusId
            // at all.
            if (!string.IsNullOrEmpty(BasePartyId))
            {
                ViewBag.CusId = BasePartyId;
            }
            return View();
        }

        /// <summary>
        /// 获取客户随笔列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetCusNoteList(int page, int pagesize)
        {
            int total = 0;
            // The call fills total through ref with the overall record count, while result holds
            // only the rows of the requested page.
            DataTable result = Editions.Web().GetCusNoteList(page, pagesize, ref total, CusId, DbName);
            AjaxTableResult<dynamic> r = new AjaxTableResult<dynamic>();
            r.aaData = result;
            r.iTotalRecords = total;
            // Deletion is allowed only when AllowDelete's string form is exactly "1"; "0", "true"
            // or any other value disables it.
            r.bAllowDelete = AllowDelete.ToString() == "1";
            return Content(JsonConvert.SerializeObject(r));
        }
        #endregion

        #region 客户备注说明
        /// <summary>
        /// 打开客户备注人页面
        /// </summary>
        /// <returns></returns>
        public ViewResult SetCusLode()
        {
            DbHelperSQL provider = new DbHelperSQL(Public.pm.ConnectionString_vt, DbName);
            string sql = "SELECT * FROM vt_customer_lode WHERE vcl_party_id_relation=@ws_id AND vcl_staff_id_relation=@ws_staff_id";
            // Both the party and the staff condition are bound to BasePartyId.
            SqlParameter[] parame = { CreateLodeParameter("@ws_id", BasePartyId), CreateLodeParameter("@ws_staff_id", BasePartyId) };
            DataTable dt = provider.Query(sql, parame).Tables[0];
            ViewBag.LodeList = dt;
            return View();
        }

        /// <summary>
        /// 修改客户备注内容
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdataCusLodeTp()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                DbHelperSQL dhs = new DbHelperSQL(Public.pm.ConnectionString_vt, DbName);
                string sql = "SELECT vcl_id FROM vt_customer_lode WHERE vcl_id=@vcl_id AND vcl_party_id_relation=@vcl_party_id_relation";
                SqlParameter[] parame = { CreateLodeParameter("@vcl_id", Param), CreateLodeParameter("@vcl_party_id_relation", BasePartyId) };
                if (dhs.Query(sql, parame).Tables[0].Rows.Count > 0)
                {
                    // An existing row for this vcl_id and party only has its last-visit time
                    // refreshed.
                    sb.Append("UPDATE vt_customer_lode SET vcl_last_time_visit=GETDATE() WHERE vcl_id=@vcl_id AND vcl_party_id_relation=@vcl_party_id_relation;");
                }
                else
                {
                    // A new row starts with vcl_config 0, and its copy into the history table
                    // selects from the main table, so the insert must run first within the batch.
                    sb.Append("INSERT INTO vt_customer_lode(vcl_id ,vcl_config , vcl_party_id_relation) VALUES (@vcl_id ,0,@vcl_party_id_relation);" + "INSERT INTO vt_customer_lode_his(vcl_id ,vcl_config , vcl_party_id_relation) SELECT vcl_id ,vcl_config , vcl_party_id_relation FROM vt_customer_lode WHERE vcl_id=@vcl_id;");
                }
                // New parameter objects are built for the write, since an ADO.NET parameter can
                // belong to only one command's collection at a time.
                SqlParameter[] execParame = { CreateLodeParameter("@vcl_id", Param), CreateLodeParameter("@vcl_party_id_relation", BasePartyId) };
                return new DbHelperSQL(Public.pm.ConnectionString_vt, DbName).ExecuteSql(sb.ToString(), execParame) > 0 ? Content("修改完成！") : Content("修改失败！");
            }
            catch (Exception ex)
            {
                return Content(Public.OutMessage(ex));
            }
        }

        /// <summary>
        /// 客户锁定与解锁
        /// </summary>
        /// <returns></returns>
        public ActionResult LockingCustomer()
        {
            try
            {
                string result = "";
                DateTime now;
                SqlParameter[] countParame = { CreateLodeParameter("@vcl_id", BasePartyId) };
                // Exactly one matching row selects the toggle branch; zero rows or duplicates fall
                // through to the insert branch.
                if (new DbHelperSQL(Public.pm.ConnectionString_vt, DbName).Query("SELECT vcl_id FROM vt_customer_lode WHERE vcl_id=@vcl_id", countParame).Tables[0].Rows.Count == 1)
                {
                    // The CASE turns 1 into 0 and any other value, including 0 or NULL, into 1.
                    // The time is inlined as a yyyy-MM-dd HH:mm:ss text literal, not as a
                    // parameter.
                    string sql1 = "UPDATE vt_customer_lode SET vcl_config=CASE WHEN vcl_config=1 THEN 0 ELSE 1 END,vcl_last_time_record='{0}' WHERE vcl_id=@vcl_id;";
                    now = DateTime.Now;
                    result = string.Format(sql1, now.ToString("yyyy-MM-dd HH:mm:ss"));
                    string sql2 = "UPDATE vt_customer_lode_his SET vcl_config=CASE WHEN vcl_config=1 THEN 0 ELSE 1 END,vcl_last_time_record='{0}' WHERE vcl_id=@vcl_id;";
                    // DateTime.Now is read again, so the history row's time can differ slightly
                    // from the main row's.
                    now = DateTime.Now;
                    result = result + string.Format(sql2, now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    // The first call for a customer stores vcl_config 1 in both tables, with one
                    // formatted time filling both {0} placeholders.
                    string sql3 = "INSERT INTO vt_customer_lode (vcl_id ,vcl_config ,vcl_last_time_record) VALUES (@vcl_id ,1,'{0}');INSERT INTO vt_customer_lode_his (vcl_id ,vcl_config ,vcl_last_time_record) VALUES (@vcl_id ,1,'{0}');";
                    now = DateTime.Now;
                    result = string.Format(sql3, now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                SqlParameter[] execParame = { CreateLodeParameter("@vcl_id", BasePartyId) };
                // A positive result from ExecuteSql is reported as success; zero gives the failure
                // message.
                if (new DbHelperSQL(Public.pm.ConnectionString_vt, DbName).ExecuteSql(result, execParame) > 0)
                {
                    return Content("操作成功！");
                }
                return Content("操作失败！");
            }
            catch (Exception ex)
            {
                return Content(Public.OutMessage(ex));
            }
        }

        /// <summary>
        /// A null value becomes an empty string, because ADO.NET does not send a parameter whose
        /// Value is null.
        /// </summary>
        private static SqlParameter CreateLodeParameter(string name, string value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }
        #endregion
    }
}
