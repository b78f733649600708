/*
 * Builds the Bluetooth small-ticket print configuration page. It loads the current user's print
 * settings of the Other kind in the "InGroup" group, then picks out the company name, factory name
 * and combined company-and-factory text. It splits the company name into at most two parts. These
 * values, the whole settings table, the request and the session ID go to the view through ViewBag.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using System.Data;
using Model;
using BLL;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Xml.Serialization;
using System.Transactions;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 管理流程
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        #region 蓝牙打印配置SmallTicket
        /// <summary>
        /// 蓝牙打印配置SmallTicket
        /// </summary>
        /// <returns></returns>
        public ActionResult BluetoothSmallTicketPrintConfiguration()
        {
            // Each row pairs a setting key in PrintSet with its text in PrintSetMsg.
            DataTable dt = PrintSetService.GetList(WLTUserService.GetCurrentUserInfo(), PrintSet.Other, "InGroup");
            string CompanyName = "";
            string FactoryName = "";
            string CompanyAndFactoryName = "";
            // If a key appears in several rows, the last matching row wins.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j]["PrintSet"].ToString().Trim() == "CompanyName")
                {
                    CompanyName = dt.Rows[j]["PrintSetMsg"].ToString();
                }
                if (dt.Rows[j]["PrintSet"].ToString().Trim() == "FactoryName")
                {
                    FactoryName = dt.Rows[j]["PrintSetMsg"].ToString();
                }
                if (dt.Rows[j]["PrintSet"].ToString().Trim() == "CompanyAndFactoryName")
                {
                    // The combined text is only kept when non-empty, and it then gets the "工厂:"
                    // prefix.
                    if (dt.Rows[j]["PrintSetMsg"].ToString() != "")
                    {
                        CompanyAndFactoryName = "工厂:" + dt.Rows[j]["PrintSetMsg"].ToString();
                    }
                }
            }
            ViewBag.Line1 = "";
            ViewBag.Line2 = "";
            ViewBag.Line3 = "";
            if (!string.IsNullOrEmpty(CompanyName))
            {
                // Only the first two comma-separated parts are used. "A,B,C" gives CompanyName1
                // "A" and CompanyName2 "B", while "A" alone leaves CompanyName2 unset.
                string[] aa = CompanyName.Split(',');
                for (int j = 0; j < aa.Length; j++)
                {
                    if (aa.Length > 0)
                    {
                        if (j == 0)
                        {
                            ViewBag.CompanyName1 = aa[0];
                        }
                        if (j == 1)
                        {
                            ViewBag.CompanyName2 = aa[1];
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(FactoryName))
            {
                ViewBag.FactoryName = FactoryName;
            }
            if (!string.IsNullOrEmpty(CompanyAndFactoryName))
            {
                ViewBag.CompanyAndFactoryName = CompanyAndFactoryName;
            }
            // The full table is passed too, so the view can read settings beyond the three
            // extracted here.
            ViewBag.PrintSetList = dt;
            ViewBag.Request = Request;
            ViewBag.SessionID = Session.SessionID;
            return View();
        }
        #endregion
    }
}
