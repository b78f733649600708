/*
 * Builds and runs one SQL batch from the JSON in a request field. For each entry of a list in that
 * JSON, it checks CurrentUser.EditionName.GetRecordCount and appends one of two statement forms.
 * All keys, statement pieces, the date format and the reply texts come from
 * StringResources.GetErrorMessage. A positive affected-row count picks one reply text and anything
 * else the other, while exceptions return their message.
 */
using Model;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BLL;
using DBUtility;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;
using System.Text;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult SetCustomerVisitDay()
        {
            try
            {
                dynamic a = JsonConvert.DeserializeObject(Request[StringResources.GetErrorMessage(607682)]);
                // Single quotes in this value and in each entry's id are doubled before they are
                // joined into the statements.
                string b = a[StringResources.GetErrorMessage(607689)].ToString().Replace("'", "''");
                StringBuilder c = new StringBuilder();
                foreach (dynamic e in a[StringResources.GetErrorMessage(606074)])
                {
                    // The same key, 159917, gives the id for both the count check and the
                    // statement text.
                    if (CurrentUser.EditionName.GetRecordCount((string)e[StringResources.GetErrorMessage(159917)].ToString(), DbName) > 0)
                    {
                        c.Append(StringResources.GetErrorMessage(607747) + b + StringResources.GetErrorMessage(273904)
                            + DateTime.Now.ToString(StringResources.GetErrorMessage(70919)) + StringResources.GetErrorMessage(606180)
                            + e[StringResources.GetErrorMessage(159917)].ToString().Replace("'", "''") + StringResources.GetErrorMessage(110135));
                    }
                    else
                    {
                        // The 113390 piece separates each pair of values in this statement form.
                        c.Append(StringResources.GetErrorMessage(607840) + b + StringResources.GetErrorMessage(113390)
                            + e[StringResources.GetErrorMessage(159917)].ToString().Replace("'", "''") + StringResources.GetErrorMessage(113390)
                            + DateTime.Now.ToString(StringResources.GetErrorMessage(70919)) + StringResources.GetErrorMessage(116342));
                    }
                }
                // A new DbAccess connection to DbName runs the whole batch at once.
                if (new DbAccess().Connect(DbName).ExecuteSql(c.ToString()) > 0)
                {
                    return Content(StringResources.GetErrorMessage(112885));
                }
                return Content(StringResources.GetErrorMessage(112896));
            }
            catch (Exception e)
            {
                return Content(e.Message);
            }
        }
    }
}
