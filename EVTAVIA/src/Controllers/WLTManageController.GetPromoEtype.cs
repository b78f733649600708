/*
 * Returns one page of promotional products as JSON. If no bill Nid is given, it uses the current
 * enterprise's id, encoded with the private key. It then asks wltMan for the page rows and the
 * total count, and adds a flag that says whether to show promo prices.
 */
using System.Data;
using System.Web.Mvc;
using Newtonsoft.Json;
using OMS;
using Model;
using System;
using System.Collections.Generic;
using System.Web.UI;
using BLL;
using ICSharpCode.SharpZipLib.Zip;
using System.Web;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using AppDomain = System.AppDomain;
using Attachment = System.Net.Mail.Attachment;
using Stack = System.Collections.Stack;
using System.Data.SqlClient;
using System.Collections;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 物流通批发平台
    /// </summary>
    public partial class WLTManageController : BaseController
    {

        #region 促销产品

        #region 列表
        /// <summary>
        /// 列表
        /// </summary>
        public ActionResult GetPromoEtype(string btypeid, string billNid, int pagesize, int page, string billType)
        {
            // A null or empty billNid means the request names no bill, so the enterprise Nid
            // stands in for it.
            if (FormatUtil.IsNullOrEmpty(billNid))
                billNid = Formatter.FormatToBase64(CurrentUser.Entid.ToString(), OMSConfig.PRIVATE_KEY);//企业Nid

            int totlerecord = 0;
            // wltMan fills totlerecord through ref, and it is reported as the total apart from the
            // page rows in dt.
            DataTable dt = wltMan.GetPromoEtype(btypeid, billNid, pagesize, page, ref totlerecord, CurrentUser.Entid, billType, CurrentUser.Loginid);
            AjaxTableResult<object> result = new AjaxTableResult<object>();
            result.Set(dt);
            result.SetTotal(totlerecord);
            // The config value becomes a bool: only 1 gives true, and any other value gives false.
            result.SetParam("ifShowPromoPrice", WLTConfig.ifShowPromoPrice == 1);

            return AjaxJson(result);
        }
        #endregion

        #endregion
    }
}
