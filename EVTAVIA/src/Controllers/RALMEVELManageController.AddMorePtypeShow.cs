/*
 * Returns an HTML fragment of checkboxes named pstype, one for each comma-separated entry of the
 * pstype request value; storage keepers are redirected to HasPremission instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        public ActionResult AddMorePtypeShow()
        {
            if (IsRoleStorageKeepers(UserName))
            {
                return this.RedirectToAction<HomeController>(a => a.HasPremission());
            }
            string sup = UtilityHelper.RequestEncryptString(Request.Params["sup"]);
            string types = UtilityHelper.RequestEncryptString(Request.Params["pstype"]);
            string isradio = "";
            // If sup or pstype is empty, the response is an empty string.
            if (!string.IsNullOrEmpty(sup) && !string.IsNullOrEmpty(types))
            {
                isradio = "";
                // ptype must parse as an integer; only 1 produces checkboxes, and any other number
                // leaves the output empty.
                if (Int32.Parse(UtilityHelper.RequestEncryptString(Request.Params["ptype"])) == 1)
                {
                    string []arytype= System.Web.HttpUtility.UrlDecode(types).Split(',');
                    for (int i = 0; i < arytype.Length; i++)
                    {
                        // Each entry is HTML-encoded and used as both value and label, so "a,b"
                        // gives two checkboxes.
                        string ptype = System.Web.HttpUtility.HtmlEncode(arytype[i]);
                        isradio += "<input type=\"checkbox\" name=\"pstype\" value='"+ ptype +"' />" + ptype + " ";
                    }
                }
                
            }
            return Content(isradio);
        }
    }

}
