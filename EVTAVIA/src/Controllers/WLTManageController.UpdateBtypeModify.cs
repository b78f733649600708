/*
 * Reads an identifier from the request, loads the matching record from the database named on the
 * current login ticket through Editions.Web(), and copies the first row's columns into ViewData
 * before rendering the default view. Every key, column name and compared literal comes from
 * StringResources.GetErrorMessage by number. If the identifier is empty or no row comes back, the
 * view renders without any of these entries.
 */
using BLL;
using Microsoft.VisualBasic;
using Model;
using DBUtility;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using Singletons;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult UpdateBtypeModify()
        {
            // Most lines below pass the same number for the ViewData key and the column name, so
            // the view sees each value under its column's name.
            Func<int, string> text = StringResources.GetErrorMessage;
            // Convert.ToString turns a missing request value (null) into an empty string, so the
            // check below handles both an absent and an empty parameter.
            string id = Convert.ToString(HttpContext.Request[text(77740)]);
            if (!string.IsNullOrEmpty(id))
            {
                // Any rows after the first are ignored.
                DataTable modiTable = Editions.Web().UpdateBtypeModify(id, LoginTicket.Current.DbName);
                if (modiTable.Rows.Count > 0)
                {
                    DataRow row = modiTable.Rows[0];
                    ViewData[text(615467)] = Convert.ToString(row[text(615467)]);
                    ViewData[text(615486)] = Convert.ToString(row[text(615486)]);
                    // This column is not copied as is: its value is compared with one resource
                    // string, and the view gets one of two other resource strings depending on
                    // whether it matches.
                    if (Convert.ToString(row[text(615505)]) == text(66866))
                    {
                        ViewData[text(615505)] = text(615520);
                    }
                    else
                    {
                        ViewData[text(615505)] = text(615527);
                    }
                    ViewData[text(267494)] = Convert.ToString(row[text(267494)]);
                    ViewData[text(81227)] = Convert.ToString(row[text(81227)]);
                    ViewData[text(224325)] = Convert.ToString(row[text(224325)]);
                    ViewData[text(615534)] = Convert.ToString(row[text(615534)]);
                    ViewData[text(615553)] = Convert.ToString(row[text(615553)]);
                    ViewData[text(615572)] = Convert.ToString(row[text(615572)]);
                    ViewData[text(615585)] = Convert.ToString(row[text(615585)]);
                    ViewData[text(615598)] = Convert.ToString(row[text(615598)]);
                    ViewData[text(615615)] = Convert.ToString(row[text(615615)]);
                    ViewData[text(615632)] = Convert.ToString(row[text(615632)]);
                    ViewData[text(615653)] = Convert.ToString(row[text(615653)]);
                    ViewData[text(615674)] = Convert.ToString(row[text(615674)]);
                    ViewData[text(615699)] = Convert.ToString(row[text(615699)]);
                    ViewData[text(615720)] = Convert.ToString(row[text(615720)]);
                    // From here on some lines use different numbers for key and column, so those
                    // values reach the view under a name other than their column's.
                    ViewData[text(77740)] = Convert.ToString(row[text(86687)]);
                    ViewData[text(615741)] = Convert.ToString(row[text(615741)]);
                    ViewData[text(615766)] = Convert.ToString(row[text(615766)]);
                    ViewData[text(78750)] = Convert.ToString(row[text(91785)]);
                    ViewData[text(615785)] = Convert.ToString(row[text(615806)]);
                    ViewData[text(615827)] = Convert.ToString(row[text(615852)]);
                    ViewData[text(615867)] = Convert.ToString(row[text(615886)]);
                    ViewData[text(615907)] = Convert.ToString(row[text(615930)]);
                    ViewData[text(615943)] = Convert.ToString(row[text(615943)]);
                    ViewData[text(615960)] = Convert.ToString(row[text(615960)]);
                }
            }
            // Also reached when nothing was loaded.
            return View();
        }
    }
}
