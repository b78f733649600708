/*
 * Reads eleven trimmed form fields, passes them with the current user to AddBtype on the
 * business-layer context, and replies with plain text: "success" when AddBtype returns a positive
 * number, "newsuccess" otherwise, or the exception message if anything throws.
 */
using System;
using System.Web;
using System.Web.Mvc;


using BLL;
using System.Web.Script.Serialization;
using System.Transactions;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult SaveModifyBtype()
        {
            try
            {
                // A missing field makes Request.Form return null, so Trim throws and the catch
                // returns that message instead of saving.
                string sBtype = Request.Form["sBtype"].Trim();//基础分类
                string sBtype2 = Request.Form["sBtype2"].Trim();//业务模式1
                string sBtype3 = Request.Form["sBtype3"].Trim();//业务模式2
                string sBtype4 = Request.Form["sBtype4"].Trim();//权益模式
                string sDlrTypeName = Request.Form["sDlrTypeName"].Trim();//经销商类型名称
                string sRolName = Request.Form["sRolName"].Trim();//启用渠道角色
                string sDlrScaleName = Request.Form["sDlrScaleName"].Trim();
                //价格策略
                string pricestrategy = Request.Form["pricestrategy"].Trim();
                //预付模式
                string premodel = Request.Form["premodel"].Trim();
                //分账模式
                string scalemodel = Request.Form["scalemodel"].Trim();
                //结款周期
                string paycycle = Request.Form["paycycle"].Trim();

                if (this.BllContext.BasePriceTyp.AddBtype(sBtype, sBtype2, sBtype3, sBtype4, sDlrTypeName, sRolName, sDlrScaleName, pricestrategy, premodel, scalemodel, paycycle, this.CurrentUser) > 0)
                {
                    return this.Content("success");
                }
                else
                {
                    // A zero or negative result from AddBtype is not an error here; it gets its
                    // own reply string.
                    return this.Content("newsuccess");
                }
            }
            catch (Exception ex)
            {
                // Any failure text becomes the response body.
                return this.Content(ex.Message);
            }
        }
    }
}
