/*
 * Handles sign-in and sign-out. GetLoginValidate checks a posted serial number against the session
 * and maps a USB key to a user name. FormsAuthen issues a forms-authentication cookie whose ticket
 * user data is the user id, and fills session keys plus a cookie holding the encrypted connection
 * string. Cancellation clears these. V_Login picks the login page, and GetZtData returns
 * account-set rows as JSON.
 */
namespace EVTAVIA.Controllers
{
	using System;
	using System.Linq;
	using System.Web;
	using System.Web.Mvc;
	using DBUtility;
	using System.Data;
	using System.Web.Security;
	using LIB_Shicai;
	using BaseHash;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json.Linq;
	using System.Text.RegularExpressions;
	using System.Timers;
	using Model;
	using Newtonsoft.Json.Serialization;

	public partial class LoginController : Controller
	{
		public string username = "";
		public string ZoneName = "";
		public string DBName = "";
		public string ZtCode = "";
		
		public ActionResult GetLoginValidate()
		{
			try
			{
				// If Session["Login_Validate"] is missing, ToString throws and the catch handles
				// it; every path in this method ends in a redirect to login.aspx.
				if (Session["Login_Validate"].ToString() == Request["serialnumber"])
				{
					DataTable tabledlys = BLL.LY_sptb_dlb.constr.Gettable();
					string user = Request["usbkey"];
					// Each row's zt is decrypted and compared with the posted usbkey. The first
					// match replaces user with that row's decrypted username; with no match, the
					// raw usbkey is used as the login name.
					foreach (DataRow tb in tabledlys.Rows)
					{
						if (Request["usbkey"] == LIB_Shicai.DesEncrypt.Decrypt(tb["zt"].ToString()))
						{
							user = LIB_Shicai.DesEncrypt.Decrypt(tb["username"].ToString());
							break;
						}
					}
					// Quotes are doubled, so O'Neil becomes O''Neil inside the literal. Only
					// active 'T' users whose isin is 65536 or 16384 qualify.
					DataTable dt = DBUtility.Oracle.Gettable("select * from users where dlname='" + (user ?? "").Replace("'", "''") + "' and active='T' and (isin=65536 or isin=16384)");
					if (dt.Rows.Count > 0)
					{
						if (!(Convert.ToDateTime(dt.Rows[0]["SuperDate"]) < System.DateTime.Now))
						{
							return Redirect("login.aspx");
						}
						return Redirect("login.aspx");
					}
					return Redirect("login.aspx");
				}
				return Redirect("login.aspx");
			}
			catch (Exception ex)
			{
				return Redirect("login.aspx");
			}

		}






		//采集用户信息
		public void SubmitUserPortrayal()
		{
			OMS.aa0135.submitUserPortrayal(DBName, ZtCode);
		}

		#region 过滤非法字符
		/// <summary>
		/// Replacements run in order, are case-sensitive and do not rescan their output, so "AND"
		/// survives and "oorr" becomes "or". A null Val throws.
		/// </summary>
		public static string FilterVal(string Val)
		{
			string val = Val;

			val = Regex.Replace(val, @"\*", "");
			val = Regex.Replace(val, @"%", "");
			val = Regex.Replace(val, @"\<", @"\<");
			val = Regex.Replace(val, @"\>", @"\>");
			val = Regex.Replace(val, @"\'", @"\'");
			val = Regex.Replace(val, "\'", "\'");
			val = Regex.Replace(val, "\"", "\"");
			val = Regex.Replace(val, "and", "");
			val = Regex.Replace(val, "or", "");
			val = Regex.Replace(val, "insert", "");
			val = Regex.Replace(val, "update", "");
			val = Regex.Replace(val, "delete", "");
			val = Regex.Replace(val, "create", "");
			val = Regex.Replace(val, "select", "");
			val = Regex.Replace(val, "drop", "");
			val = Regex.Replace(val, "grant", "");
			val = Regex.Replace(val, "table", "");
			return val;
		}
		#endregion 过滤非法字符

		#region 表单验证
		public void FormsAuthen(string id, string name, string editionName, string dBName, string ztcode, string pwd, string LimitGroupID, string LimitAutoSync, string systype)
		{
			bool persistent = false;
			// Slot 0 is overwritten with a 32-hex-digit GUID, giving guid+name, then editionName,
			// dBName, ztcode, pwd, systype, LimitGroupID and LimitAutoSync, each followed by a
			// comma; systype comes before the limit fields.
			string[] dt = new string[] { "1", name, ",", editionName, ",", dBName, ",", ztcode, ",", pwd, ",", systype, ",", LimitGroupID, ",", LimitAutoSync, "," };
			
			dt[0] = Guid.NewGuid().ToString("N");
			string userData = string.Concat(dt);
			var cookie = FormsAuthentication.GetAuthCookie(userData, persistent);
			// The decrypted ticket supplies version, dates and persistence, so the rebuilt ticket
			// differs only in carrying id as its user data.
			var ticket = FormsAuthentication.Decrypt(cookie.Value);

			var newTicket = new FormsAuthenticationTicket(ticket.Version, ticket.Name, ticket.IssueDate, ticket.Expiration, ticket.IsPersistent, id);
			cookie.Value = FormsAuthentication.Encrypt(newTicket);
			this.Response.Cookies.Add(cookie);
			// What the pages read of the signed-in user besides the ticket: the account set's DB account (cookie), the user and its account set (session).
			this.Response.Cookies.Add(new HttpCookie("DBAccout", HttpUtility.UrlEncode(Common.DESEncrypt.Encrypt(PubConstant.GetConnectionString(dBName)))));
			Session["UserInfo"] = new Model_SYS_USERINFO();
			// The chained assignment stores the same id under both keys.
			Session["USERID"] = Session[SysPublics.CommonVar.AdminID] = id;
			Session["UserName"] = name;
			Session["WId"] = ztcode;
		}
		#endregion

		//登出
		public ActionResult Cancellation()
		{
			FormsAuthentication.SignOut();
			Session.Abandon();
			// An empty forms cookie dated a year back makes the browser discard the existing one.
			HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, "");
			cookie.Expires = DateTime.Now.AddYears(-1);
			this.Response.Cookies.Add(cookie);
			return RedirectToAction("V_Login");
		}

		public ActionResult V_Login()
		{

			ViewBag.version = WLTVersion.SerVerDate;
			ViewBag.versionName = WLTVersion.serVer;
			//计算版本在新旧版本之间切换
			if (GetAppVersion() == "new")
			{
				ViewBag.loginPage = Url.Content("~/Login/New");
			}
			else
			{
				ViewBag.loginPage = Url.Content("~/Login/Old");
			}

			return View();
		}
		public JsonResult GetZtData()
		{

			string ztdata = DBUtility.DESEncrypt.Decrypt(Request["ztdata"]);

			JsonResult jr = new JsonResult();
			jr.Data = BLL.LY_sptb_dlb.constr.Gettable(ztdata);

			jr.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
			var jm = jr;
			// The whole JsonResult, including its behaviour setting, becomes a string that Json
			// wraps again, so the client receives JSON text inside a JSON string.
			var dm = JsonConvert.SerializeObject(jm,
					new JsonSerializerSettings()
					{
						ReferenceLoopHandling = ReferenceLoopHandling.Ignore
					});
			return Json(dm, JsonRequestBehavior.AllowGet);
		}

		public string GetAppVersion()
		{
			return DBUtility.WLTVersion.SerVerDate;
		}
	}
}
