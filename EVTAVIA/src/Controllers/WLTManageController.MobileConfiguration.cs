/*
 * Builds the data for the mobile configuration view. It reads two tables through
 * WLT.DAL.jhhleixingb and the first matching row of WLT.DAL.wltaninzxjhb, filtered for the current
 * account. It then scans the first table by its jhmc values to pick out settings, dropping one row
 * when that flag matches, and flattens the second table into one concatenated string. Each result
 * is stored in ViewData only when non-empty, along with the logged-in user name.
 */
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Web.UI.HtmlControls;
using Singletons;
using EVTAVIA;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult MobileConfiguration()
        {
            DataTable dt = WLT.DAL.jhhleixingb.Tongyongcx("order by jhsm", "");
            DataTable dt1 = WLT.DAL.jhhleixingb.Tongyongcx1("");
            
            string reta = JsonNetToDataTable.DataToJson(null, dt1);
            string c = "";
            DataTable dt2 = WLT.DAL.wltaninzxjhb.Tongyongcx(GetIndexWhereByZHBH("", WLT.Sys.USERTABLENAME), "jhzy_id");
            if (dt2.Rows.Count > 0)
            {
                // Only the first row is used; with no rows, c stays empty.
                c = dt2.Rows[0][StringResources.GetErrorMessage(164048)].ToString();
            }

            string bz = ""; string bza = "";
            string c1 = "计划表名";
            string d1 = "";
            // The same DataTable reference is stored here, so rows removed in the loop below also
            // vanish from what the view receives.
            ViewData[StringResources.GetErrorMessage(153594)] = dt;
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                if (dt.Rows[x]["jhmc"].ToString() == StringResources.GetErrorMessage(524466))
                {
                    if (c == StringResources.GetErrorMessage(71261))
                    {
                        // RemoveAt shifts later rows down one index, so x is stepped back to
                        // re-examine the row that moved into this slot, e.g. removing index 2 of 5
                        // leaves the old index 3 at 2.
                        dt.Rows.RemoveAt(x);
                        x--;
                        continue;
                    }
                }
                if (dt.Rows[x]["jhmc"].ToString() == StringResources.GetErrorMessage(524511))
                {
                    // If several rows match, the last one scanned wins.
                    bz = dt.Rows[x][StringResources.GetErrorMessage(75690)].ToString();
                }
                if (dt.Rows[x]["jhmc"].ToString() == StringResources.GetErrorMessage(524542))
                {
                    d1 = dt.Rows[x][StringResources.GetErrorMessage(75690)].ToString();
                }
                if (dt.Rows[x]["jhmc"].ToString() == StringResources.GetErrorMessage(524563))
                {
                    bza = dt.Rows[x][StringResources.GetErrorMessage(75690)].ToString();
                }
            }

            for (int j = 0; j < dt1.Rows.Count; j++)
            {
                // The last row gets a different closing piece than the rest; with 3 rows, rows 0
                // and 1 end with resource 76625 and row 2 with 71930.
                if (j == dt1.Rows.Count - 1)
                {
                    c1 += StringResources.GetErrorMessage(513614) + dt1.Rows[j][StringResources.GetErrorMessage(521379)]?.ToString() + StringResources.GetErrorMessage(513635) + dt1.Rows[j][StringResources.GetErrorMessage(153535)]?.ToString() + StringResources.GetErrorMessage(71930);
                }
                else
                {
                    c1 += StringResources.GetErrorMessage(513614) + dt1.Rows[j][StringResources.GetErrorMessage(521379)]?.ToString() + StringResources.GetErrorMessage(513635) + dt1.Rows[j][StringResources.GetErrorMessage(153535)]?.ToString() + StringResources.GetErrorMessage(76625);
                }
            }
            c1 += StringResources.GetErrorMessage(49621);

            // c1 starts from a non-empty literal, so this check always passes, even when dt1 has
            // no rows.
            if (!string.IsNullOrEmpty(c1))
            {
                ViewData[StringResources.GetErrorMessage(49397)] = c1;
            }
            if (!string.IsNullOrEmpty(bz))
            {
                ViewData[StringResources.GetErrorMessage(167851)] = bz;
            }
            if (!string.IsNullOrEmpty(d1))
            {
                ViewData[StringResources.GetErrorMessage(513689)] = d1;
            }
            if (!string.IsNullOrEmpty(bza))
            {
                ViewData[StringResources.GetErrorMessage(524602)] = bza;
            }
            // The user name is read from the login ticket on this request and exposed to the view
            // under the key "huj".
            ViewData["huj"] = LoginTicket.Read(this.Request).UserName;
            return View();
        }

    }
}
