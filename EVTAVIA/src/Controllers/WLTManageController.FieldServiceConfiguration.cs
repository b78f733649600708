/*
 * Builds the bank follow-up settings page for the current member by loading product rows and
 * service items scoped to the member and seed read from the session. The product rows are scanned
 * once to pull out an account value and four switch values. Some legacy switch values are remapped
 * along the way. The service item names are joined into one delimited string. Everything is then
 * placed in ViewData or ViewBag for the view to render.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;

using BLL;
using DBUtility;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Model;
using System.Data.OleDb;
using NPOI.SS.Formula.Functions;
using System.Net.Mail;
using System.Web.Configuration;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Script.Serialization;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 银行回访设置
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        #region 1.0 银行回访设置

        /// <summary>
        /// Session values are converted with Convert.ToInt64, so a missing session key becomes 0,
        /// while a non-numeric one throws.
        /// </summary>
        public ActionResult FieldServiceConfiguration()
        {
            //产品
            DataTable dtprod = sys_operator_role.fnGetEquityRightByParent(Convert.ToInt64(this.Session["membership_id"]), Convert.ToInt64(this.Session["seed"]), "515090");
            // This table feeds both the delimited name string and the JSON conversion; GetList
            // below loads the items a second time for the view.
            DataTable dtsf = bus_service_item.GetTableInfo(Convert.ToInt64(this.Session["membership_id"]), Convert.ToInt64(this.Session["seed"]));
            string sElectJson = this.DataToJson(dtsf);
            string switch3Value = "";
            string bName = "ITEMS_BEGIN";
            string switch4Value = "";
            string switch2Value = "";
            string switch1Value = "";
            string BankNo = "";
            int i;
            // When several rows share a phone_switch key, the last one wins, because each match
            // overwrites the earlier value.
            for (i = 0; i < dtprod.Rows.Count; i++)
            {
                if (dtprod.Rows[i]["phone_switch"].ToString() == "账户管理")
                {
                    BankNo = dtprod.Rows[i]["prod_desc"].ToString();
                }
                if (dtprod.Rows[i]["phone_switch"].ToString() == "SWITCH_1")
                {
                    // The remap writes into dtprod itself, so the view also sees the new value
                    // through VIEW_KEY_11. No new value equals a later old value, so the checks
                    // never chain.
                    if (dtprod.Rows[i]["prod_desc"].ToString() == "SWITCH_1_OLD_1")
                    {
                        dtprod.Rows[i]["prod_desc"] = "SWITCH_1_NEW_1";
                    }
                    if (dtprod.Rows[i]["prod_desc"].ToString() == "SWITCH_1_OLD_2")
                    {
                        dtprod.Rows[i]["prod_desc"] = "SWITCH_1_NEW_2";
                    }
                    if (dtprod.Rows[i]["prod_desc"].ToString() == "SWITCH_1_OLD_3")
                    {
                        dtprod.Rows[i]["prod_desc"] = "SWITCH_1_NEW_3";
                    }
                    switch1Value = dtprod.Rows[i]["prod_desc"].ToString();
                }
                if (dtprod.Rows[i]["phone_switch"].ToString() == "SWITCH_2")
                {
                    switch2Value = dtprod.Rows[i]["prod_desc"].ToString();
                }
                if (dtprod.Rows[i]["phone_switch"].ToString() == "SWITCH_3")
                {
                    if (dtprod.Rows[i]["prod_desc"].ToString() == "SWITCH_3_OLD_1")
                    {
                        dtprod.Rows[i]["prod_desc"] = "SWITCH_3_NEW_1";
                    }
                    if (dtprod.Rows[i]["prod_desc"].ToString() == "SWITCH_3_OLD_2")
                    {
                        dtprod.Rows[i]["prod_desc"] = "SWITCH_3_NEW_2";
                    }
                    switch3Value = dtprod.Rows[i]["prod_desc"].ToString();
                }
                if (dtprod.Rows[i]["phone_switch"].ToString() == "SWITCH_4")
                {
                    switch4Value = dtprod.Rows[i]["prod_desc"].ToString();
                }
            }
            // The last item ends with ITEM_END_LAST instead of ITEM_END. For items A and B the
            // result is ITEMS_BEGIN, ITEM_PART_1 A ITEM_PART_2 A ITEM_END, ITEM_PART_1 B
            // ITEM_PART_2 B ITEM_END_LAST, ITEMS_END, with no separators. With no items it is
            // ITEMS_BEGINITEMS_END.
            for (int j = 0; j < dtsf.Rows.Count; j++)
            {
                if (j == dtsf.Rows.Count - 1)
                {
                    bName += "ITEM_PART_1" + dtsf.Rows[j]["service_item_name"]?.ToString() + "ITEM_PART_2" + dtsf.Rows[j]["service_item_name"]?.ToString() + "ITEM_END_LAST";
                }
                else
                {
                    bName += "ITEM_PART_1" + dtsf.Rows[j]["service_item_name"]?.ToString() + "ITEM_PART_2" + dtsf.Rows[j]["service_item_name"]?.ToString() + "ITEM_END";
                }
            }
            bName += "ITEMS_END";
            // These three keys are reset to empty on every request, so the view never gets null
            // for them.
            ViewData["VIEW_KEY_1"] = "";
            ViewData["VIEW_KEY_2"] = "";
            ViewData["VIEW_KEY_3"] = "";
            if (!string.IsNullOrEmpty(BankNo))
            {
                string[] bankParts = BankNo.Split(new char[] { ',' });
                for (int k = 0; k < bankParts.Length; k++)
                {
                    // Only a value with at least one comma fills VIEW_KEY_4 and VIEW_KEY_5, taking
                    // the first two parts. Any further parts are ignored, and a value without a
                    // comma sets neither key.
                    if (bankParts.Length > 1)
                    {
                        if (k == 0)
                        {
                            ViewData["VIEW_KEY_4"] = bankParts[0];
                        }
                        if (k == 1)
                        {
                            ViewData["VIEW_KEY_5"] = bankParts[1];
                        }
                    }
                }
            }
            // bName starts non-empty, so multipleText is always set.
            if (!string.IsNullOrEmpty(bName))
            {
                ViewBag.multipleText = bName;
            }
            // Each switch key is set only when a matching row had a non-empty value; otherwise it
            // is left out of ViewData.
            if (!string.IsNullOrEmpty(switch4Value))
            {
                ViewData["VIEW_KEY_6"] = switch4Value;
            }
            if (!string.IsNullOrEmpty(switch1Value))
            {
                ViewData["VIEW_KEY_7"] = switch1Value;
            }
            if (!string.IsNullOrEmpty(switch2Value))
            {
                ViewData["VIEW_KEY_8"] = switch2Value;
            }
            if (!string.IsNullOrEmpty(switch3Value))
            {
                ViewData["VIEW_KEY_9"] = switch3Value;
            }
            ViewData["VIEW_KEY_10"] = bus_service_item.GetList(Convert.ToInt64(this.Session["membership_id"]), Convert.ToInt64(this.Session["seed"]));
            // This is the remapped product table, along with the user name and session id for the
            // page.
            ViewData["VIEW_KEY_11"] = dtprod;
            ViewData["VIEW_KEY_12"] = this.UserName;
            ViewData["VIEW_KEY_13"] = this.Session.SessionID;
            return View();
        }

        #endregion
    }
}
