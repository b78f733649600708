/*
 * Serves a user-rights page and a producer-update endpoint. UserRights fills ViewBag with company,
 * shop, login details, the rights list and a permission label from IsUserPower. That label needs
 * the current user's role id to be "1" and the first column of the login's user row to be "1".
 * SetProducer passes the request's id and num to CabinSalesBLL.SetProducer and replies with plain
 * text.
 */
using System;
using System.Data;
using System.Net.Http;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Services;
using BLL;
using Model;
using Newtonsoft.Json;
using Microsoft.VisualBasic; 

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        public ActionResult UserRights()
        {
                ViewBag.CompanyName = CompanyName;
                ViewBag.ShopName = ShopName;
                ViewBag.Power = IsUserPower(LoginId);
                ViewBag.Rights = UserPermissionBLL.GetRightsByUserId(this.CurrentUser.Id, LoginId, DbName);
                ViewBag.LoginId = LoginId;
                ViewBag.UserName = UserName;
                return View();
        }
        private string IsUserPower(string loginid)
        {
            string w = string.Empty;
            string s = UserPermissionBLL.GetRoleIdByUsedId(this.CurrentUser.Id, DbName);
            if (s == "1")
            {
                // Single quotes in the login are doubled inside the quoted filter, so O'Neil
                // becomes O''Neil.
                DataTable dt = new UserBLL(DbName).GetList("LoginID='" + (loginid ?? string.Empty).Replace("'", "''") + "'").Tables[0];
                // With no matching row, w stays empty, so the view gets an empty string rather
                // than either label.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        w = "有权限";
                    }
                    else
                    {
                        w = "权限不足";
                    }
                }
            }
            else
            {
                w = "权限不足";
            }
            return w;
        }

        public ActionResult SetProducer()
        {
            try
            {
                if (!string.IsNullOrEmpty(Context.Request["id"]) && !string.IsNullOrEmpty(Context.Request["num"]))
                {
                    // Only a positive count from SetProducer gives the "o" success reply. Zero or
                    // less gives the failure text.
                    if (CabinSalesBLL.SetProducer(this.CurrentUser.Id, Context.Request["id"], Context.Request["num"], DbName) > 0)
                    {
                        return Content("o");
                    }
                    return Content("修改失败");
                }
                return Content("参数错误");
            }
            catch (Exception ex)
            {
                // Errors come back as the exception message in the response body instead of
                // propagating.
                return Content(ex.Message);
            }
        }

        public ActionResult BindingPnoneMode()
        {
            return View();
        }
    }
}
