/*
 * Serves the dispatch-bill pages and JSON endpoints. There are three actions: a settings view that
 * needs a logged-in session user, an image lookup by bill number, and automatic dispatch, which
 * hands a JSON payload to the business layer. Each action reads its input from the request
 * collection and returns either a view or a JSON result. The business-layer and JSON-helper fields
 * are created once per controller instance and shared by the actions that use them.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;
using NPOI.HSSF.UserModel;
using System.Web.Http;
using DBUtility;

using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Data.OleDb;

using System.Net.NetworkInformation;
using System.Timers;


namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        //
        // GET: /WltDispatch/
        BLL_WLT_DispatchBill bll_dispatch = new BLL_WLT_DispatchBill();
        private JsonHelper DataToJson = new JsonHelper();

        /// <summary>
        /// 打开调拨单设置
        /// </summary>
        /// <returns></returns>
        public ActionResult V_WltDispatchBillSet()
        {
            // A missing session entry casts to null, which sends the caller to the login or
            // session-lost view instead of the page.
            Model_SYS_USERINFO userInfo = (Model_SYS_USERINFO)Session["UserInfo"];
            if (userInfo == null)
            {
                return LoginOrLoseView(Request);
            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// 根据调拨单号获取调拨图片
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDispatchImgByBillID()
        {
            // Convert.ToInt32 turns a missing BillID into 0 and throws on non-numeric text, and
            // nothing here catches that.
            int BillID = Convert.ToInt32(this.Request["BillID"]);
            JsonResult JsonRes = new JsonResult();
            JsonRes.Data = this.DataToJson.DataTableToJsonWithStringBuilder(bll_dispatch.GetDispatchImgByBillID(BillID));
            // MVC refuses to return JSON to GET requests unless AllowGet is set.
            JsonRes.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            return JsonRes;
        }

        /// <summary>
        /// 自动调拨
        /// </summary>
        public ActionResult DispatchAuto()
        {
            try
            {
                string strSearchTaskID = Request["SearchTaskID"];

                // The SearchTaskID value is parsed as untyped JSON and passed whole to the
                // business layer, which adds the bill and returns a message string.
                dynamic model = JsonConvert.DeserializeObject(strSearchTaskID);

                string msg = bll_dispatch.DispatchAuto_AddBill(model);

                return Json(msg);
            }
            catch (Exception ex)
            {
                // Any failure, including malformed JSON, comes back as the exception message in an
                // ordinary JSON response, so callers must read the text to tell success from
                // error.
                return Json(ex.Message);
            }
        }

    }
}
