/*
 * Turns the JSON array in the Tags request field into a quoted ID list, passes it with UserName to
 * the ModifyBtype service delete, and replies with plain text.
 */
using System;
using System.Web.Mvc;
using System.Data.OleDb;
using System.Data.SqlClient;
using BLL;
using Model;
using DBUtility;
using System.Web.Security;
using System.Web;
using System.Net.Mail;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        //---------------------------删除变更审核
        public ActionResult DeleteModifyBtype()
        {
            try
            {
                dynamic tags = JsonConvert.DeserializeObject(Request["Tags"]);
                string ids = "";
                // Each ID is wrapped in single quotes with any inner quote doubled, and only the
                // last one gets no trailing comma, so IDs 5 and 7 give '5','7'.
                for (int i = 0; i < tags.Count; i++)
                {
                    if (i == tags.Count - 1)
                    {
                        ids += "'" + Convert.ToString(tags[i]["ID"]).Replace("'", "''") + "'";
                    }
                    else
                    {
                        ids += "'" + Convert.ToString(tags[i]["ID"]).Replace("'", "''") + "',";
                    }
                }
                // A positive count from the service means success, and zero or less gives the
                // failure text.
                if (Services.ModifyBtype.DeleteModifyBtype(ids, UserName) > 0)
                {
                    return Content("审核成功");
                }
                return Content("审核失败");
            }
            catch (Exception e)
            {
                // Any exception, including malformed Tags JSON, is returned as the text from
                // Utility.ToLogExceptions.
                return Content(Utility.ToLogExceptions(e));
            }
        }
    }
}
