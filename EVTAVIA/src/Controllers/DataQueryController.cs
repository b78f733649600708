/*
 * Loads a filtered DataTable from the business layer for the current app user's company and
 * employee and hands it to the default view. The view receives the table twice in ViewData: once
 * converted to JSON by DataToJson and once as the raw DataTable. While walking the rows, the
 * action also folds selected columns of every row into one delimited string, tableFieldString.
 * Each column name, separator and date format comes from StringResources.GetErrorMessage, so the
 * resource table must hold those keys.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using BLL;
using Model;
using EVTAVIA.Commons;
using ICSharpCode.SharpZipLib.Zip;
using Singletons;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 数据查询
    /// </summary>
    public partial class DataQueryController : BaseController
    {
        # region 地图签到了解

        /// <summary>
        /// 地图签到了解
        /// </summary>
        /// <returns></returns>
        public ActionResult ShowSignMap(string employeeid, string btypeid, string time)
        {
            // Accumulator for the concatenated row text; if the query returns no rows the loop
            // never runs and it stays empty.
            string tableFieldString = string.Empty;
            // The three request filters go through unchanged and are bracketed by the current
            // user's company id and employee id, both read from the controller by Function
            // helpers; row order in the result decides the order of records in the string.
            DataTable signMapData =
                BLL.fnlefficacy_StoreSignInBLL.fnlefficacy_StoreSignInListSignMap(
                    Function.GetAppUserCompanyid(this), employeeid,
                    btypeid, time, Function.GetAppUserEmployeeID(this));
            // Each pass appends one record to tableFieldString by placing the previous text in
            // arr[0] and concatenating, so records come out in table row order.
            for (int i = 0; i < signMapData.Rows.Count; i++)
            {
                // Only the last row differs: it gets no trailing record separator (key 110685).
                // For three rows the result is rec0+sep+rec1+sep+rec2, with no separator at the
                // end.
                if (i == signMapData.Rows.Count - 1)
                {
                    // When the column looked up by key 80279 is non-blank, its value is written as
                    // a formatted date. When it is blank, that field and its preceding separator
                    // are replaced by the single piece under key 153582, which avoids calling
                    // Convert.ToDateTime on an empty value.
                    if (signMapData.Rows[i][StringResources.GetErrorMessage(80279)].ToString().Trim() != "")
                    {
                        // Sixteen slots: the prior text, then eight fields, each after the first
                        // preceded by the separator under key 37797.
                        string[] arr = new string[16];
                        arr[0] = tableFieldString;
                        arr[1] = signMapData.Rows[i][StringResources.GetErrorMessage(153499)].ToString().Trim();
                        arr[2] = StringResources.GetErrorMessage(37797);
                        arr[3] = signMapData.Rows[i][StringResources.GetErrorMessage(153518)].ToString().Trim();
                        arr[4] = StringResources.GetErrorMessage(37797);
                        arr[5] = signMapData.Rows[i][StringResources.GetErrorMessage(86369)].ToString().Trim();
                        arr[6] = StringResources.GetErrorMessage(37797);
                        // Convert.ToDateTime throws on a blank or unparseable value in this
                        // column; unlike the column under key 80279, it is never checked first.
                        // The output pattern comes from key 70919.
                        arr[7] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(86805)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        arr[8] = StringResources.GetErrorMessage(37797);
                        arr[9] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(80279)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        arr[10] = StringResources.GetErrorMessage(37797);
                        arr[11] = signMapData.Rows[i][StringResources.GetErrorMessage(153535)].ToString().Trim();
                        arr[12] = StringResources.GetErrorMessage(37797);
                        arr[13] = signMapData.Rows[i][StringResources.GetErrorMessage(153552)].ToString().Trim();
                        arr[14] = StringResources.GetErrorMessage(37797);
                        // The last field is appended without Trim, unlike the others, so its
                        // surrounding whitespace is kept.
                        arr[15] = signMapData.Rows[i][StringResources.GetErrorMessage(153565)].ToString();

                        tableFieldString = String.Concat(arr);
                    }
                    else
                    {
                        // Two slots fewer than the non-blank case, because one separator and the
                        // date field collapse into the single piece at arr[8].
                        string[] arr = new string[14];
                        arr[0] = tableFieldString;
                        arr[1] = signMapData.Rows[i][StringResources.GetErrorMessage(153499)].ToString().Trim();
                        arr[2] = StringResources.GetErrorMessage(37797);
                        arr[3] = signMapData.Rows[i][StringResources.GetErrorMessage(153518)].ToString().Trim();
                        arr[4] = StringResources.GetErrorMessage(37797);
                        arr[5] = signMapData.Rows[i][StringResources.GetErrorMessage(86369)].ToString().Trim();
                        arr[6] = StringResources.GetErrorMessage(37797);
                        arr[7] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(86805)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        // This piece takes the place of the separator plus the second date and
                        // sits directly between the first date and the next field.
                        arr[8] = StringResources.GetErrorMessage(153582);
                        arr[9] = signMapData.Rows[i][StringResources.GetErrorMessage(153535)].ToString().Trim();
                        arr[10] = StringResources.GetErrorMessage(37797);
                        arr[11] = signMapData.Rows[i][StringResources.GetErrorMessage(153552)].ToString().Trim();
                        arr[12] = StringResources.GetErrorMessage(37797);
                        arr[13] = signMapData.Rows[i][StringResources.GetErrorMessage(153565)].ToString();

                        tableFieldString = String.Concat(arr);
                    }
                }
                else
                {
                    // Rows before the last follow the same blank test as the last row but end with
                    // the record separator under key 110685.
                    if (signMapData.Rows[i][StringResources.GetErrorMessage(80279)].ToString().Trim() != "")
                    {
                        string[] arr = new string[17];
                        arr[0] = tableFieldString;
                        arr[1] = signMapData.Rows[i][StringResources.GetErrorMessage(153499)].ToString().Trim();
                        arr[2] = StringResources.GetErrorMessage(37797);
                        arr[3] = signMapData.Rows[i][StringResources.GetErrorMessage(153518)].ToString().Trim();
                        arr[4] = StringResources.GetErrorMessage(37797);
                        arr[5] = signMapData.Rows[i][StringResources.GetErrorMessage(86369)].ToString().Trim();
                        arr[6] = StringResources.GetErrorMessage(37797);
                        arr[7] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(86805)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        arr[8] = StringResources.GetErrorMessage(37797);
                        arr[9] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(80279)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        arr[10] = StringResources.GetErrorMessage(37797);
                        // Non-final rows read the column under key 81227 here, whereas the final
                        // row reads the one under key 153535 in the same position.
                        arr[11] = signMapData.Rows[i][StringResources.GetErrorMessage(81227)].ToString().Trim();
                        arr[12] = StringResources.GetErrorMessage(37797);
                        arr[13] = signMapData.Rows[i][StringResources.GetErrorMessage(153552)].ToString().Trim();
                        arr[14] = StringResources.GetErrorMessage(37797);
                        arr[15] = signMapData.Rows[i][StringResources.GetErrorMessage(153565)].ToString();
                        // The trailing separator is what divides this record from the next one
                        // appended on the following pass.
                        arr[16] = StringResources.GetErrorMessage(110685);

                        tableFieldString = String.Concat(arr);
                    }
                    else
                    {
                        // Fifteen slots: the blank-date layout of fourteen plus the trailing
                        // record separator.
                        string[] arr = new string[15];
                        arr[0] = tableFieldString;
                        arr[1] = signMapData.Rows[i][StringResources.GetErrorMessage(153499)].ToString().Trim();
                        arr[2] = StringResources.GetErrorMessage(37797);
                        arr[3] = signMapData.Rows[i][StringResources.GetErrorMessage(153518)].ToString().Trim();
                        arr[4] = StringResources.GetErrorMessage(37797);
                        arr[5] = signMapData.Rows[i][StringResources.GetErrorMessage(86369)].ToString().Trim();
                        arr[6] = StringResources.GetErrorMessage(37797);
                        arr[7] = Convert.ToDateTime(signMapData.Rows[i][StringResources.GetErrorMessage(86805)].ToString())
                            .ToString(StringResources.GetErrorMessage(70919));
                        arr[8] = StringResources.GetErrorMessage(153582);
                        arr[9] = signMapData.Rows[i][StringResources.GetErrorMessage(81227)].ToString().Trim();
                        arr[10] = StringResources.GetErrorMessage(37797);
                        arr[11] = signMapData.Rows[i][StringResources.GetErrorMessage(153552)].ToString().Trim();
                        arr[12] = StringResources.GetErrorMessage(37797);
                        arr[13] = signMapData.Rows[i][StringResources.GetErrorMessage(153565)].ToString();
                        arr[14] = StringResources.GetErrorMessage(110685);

                        tableFieldString = String.Concat(arr);
                    }
                }
            }
            // DataToJson receives the same table used above; the loop only reads rows and does not
            // change it.
            ViewData[StringResources.GetErrorMessage(153587)] = DataToJson(signMapData);
            ViewData[StringResources.GetErrorMessage(153594)] = signMapData;
            // Renders the view matching this action, which reads both ViewData entries.
            return View();
        }

        #endregion
    }
}
