/*
 * Handles requests for listing, adding and editing image categories. GetImageType returns one page
 * of rows and a count of matching rows. UpdateImageType chooses between an UPDATE and an INSERT,
 * after two duplicate checks that can end the request early. All SQL text is built by joining
 * fragments from StringResources with request values passed through QuoteSafe. Each query opens a
 * new DbHelperSQL on PubConstant.ConnectionString, and any exception is returned to the client as
 * its message in JSON.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Model;
using BLL;
using Newtonsoft.Json;
using DBUtility;
using System.Data.SqlTypes;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 图片类别
        /// <summary>
        /// The page and pagesize values are not range-checked; they go straight into the paging
        /// template.
        /// </summary>
        public ActionResult GetImageType(int page, int pagesize)
        {
            try
            {
                // An empty string means no filter. The page query and the count query share this
                // text, so the count matches the filtered rows.
                string whereSql = "";
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(127978)]))
                {
                    // QuoteSafe doubles single quotes before the value is placed between the two
                    // fragments, so O'Neil is written as O''Neil.
                    whereSql = whereSql + StringResources.GetErrorMessage(612036) + QuoteSafe(Request[StringResources.GetErrorMessage(127978)]) + StringResources.GetErrorMessage(123649);
                }
                AjaxTableResult<object> ajaxTableResult = new AjaxTableResult<object>();
                // The format arguments are pagesize as {0}, the filter as {1} and page as {2}, in
                // that order, to fit template 612079.
                ajaxTableResult.data = new DbHelperSQL(PubConstant.ConnectionString, HttpContext).Query(string.Format(StringResources.GetErrorMessage(612079), pagesize, whereSql, page)).Tables[0];
                // pageCount receives the number of rows returned by the unpaged query plus the
                // same filter.
                ajaxTableResult.pageCount = new DbHelperSQL(PubConstant.ConnectionString, HttpContext).Query(string.Concat(StringResources.GetErrorMessage(612597), whereSql)).Tables[0].Rows.Count;
                ajaxTableResult.IsSuccess = true;
                // The result is serialized to a string before Json wraps it, so the client
                // receives a JSON string that holds the table JSON.
                return Json(JsonConvert.SerializeObject(ajaxTableResult));
            }
            catch (Exception ex)
            {
                // Failures return only the message text with no IsSuccess field, so callers must
                // tell the two shapes apart.
                return Json(ex.Message);
            }
        }

        public ActionResult UpdateImageType()
        {
            try
            {
                string sql = "";
                // This default is kept for updates. Inserts replace it with resource 67145 when
                // query 612720 returns no rows.
                string tips = StringResources.GetErrorMessage(66866);
                // A non-empty field 127995 selects the UPDATE path. Otherwise a new row is
                // inserted.
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(127995)]))
                {
                    DbHelperSQL db = new DbHelperSQL(PubConstant.ConnectionString, HttpContext);
                    string[] strSqls = new string[5];
                    strSqls[0] = StringResources.GetErrorMessage(613051);
                    strSqls[1] = QuoteSafe(Request[StringResources.GetErrorMessage(127961)]);
                    strSqls[2] = StringResources.GetErrorMessage(269197);
                    strSqls[3] = QuoteSafe(Request[StringResources.GetErrorMessage(127995)]);
                    strSqls[4] = StringResources.GetErrorMessage(37818);
                    // The first duplicate check is on field 127961. It shares its prefix with the
                    // insert-path check, but adds a clause on field 127995. Any matching row
                    // returns message 273072 without writing.
                    if (db.Query(string.Concat(strSqls)).Tables[0].Rows.Count > 0)
                    {
                        return Json(StringResources.GetErrorMessage(273072));
                    }

                    DbHelperSQL db1 = new DbHelperSQL(PubConstant.ConnectionString, HttpContext);
                    string[] strSqls1 = new string[5];
                    strSqls1[0] = StringResources.GetErrorMessage(613197);
                    strSqls1[1] = QuoteSafe(Request[StringResources.GetErrorMessage(127978)]);
                    strSqls1[2] = StringResources.GetErrorMessage(269197);
                    strSqls1[3] = QuoteSafe(Request[StringResources.GetErrorMessage(127995)]);
                    strSqls1[4] = StringResources.GetErrorMessage(37818);
                    // The second duplicate check is on field 127978 and returns message 273194 on
                    // a match.
                    if (db1.Query(string.Concat(strSqls1)).Tables[0].Rows.Count > 0)
                    {
                        return Json(StringResources.GetErrorMessage(273194));
                    }

                    string[] updateSqls = new string[11];
                    updateSqls[0] = StringResources.GetErrorMessage(613347);
                    updateSqls[1] = QuoteSafe(Request[StringResources.GetErrorMessage(127961)]);
                    updateSqls[2] = StringResources.GetErrorMessage(130227);
                    updateSqls[3] = QuoteSafe(Request[StringResources.GetErrorMessage(127978)]);
                    updateSqls[4] = StringResources.GetErrorMessage(112722);
                    updateSqls[5] = QuoteSafe(Request[StringResources.GetErrorMessage(70503)]);
                    updateSqls[6] = StringResources.GetErrorMessage(273904);
                    // The timestamp is written into the SQL as text in the format given by
                    // resource 70919.
                    updateSqls[7] = DateTime.Now.ToString(StringResources.GetErrorMessage(70919));
                    updateSqls[8] = StringResources.GetErrorMessage(613438);
                    updateSqls[9] = QuoteSafe(Request[StringResources.GetErrorMessage(127995)]);
                    updateSqls[10] = StringResources.GetErrorMessage(613467);
                    // If a request field is missing, QuoteSafe returns null, and string.Concat
                    // turns it into an empty fragment instead of failing.
                    sql = string.Concat(updateSqls);
                }
                else
                {
                    string sqlselect = string.Concat(StringResources.GetErrorMessage(613051), QuoteSafe(Request[StringResources.GetErrorMessage(127961)]), StringResources.GetErrorMessage(37785));
                    if (new DbHelperSQL(PubConstant.ConnectionString, HttpContext).Query(sqlselect).Tables[0].Rows.Count > 0)
                    {
                        return Json(StringResources.GetErrorMessage(273072));
                    }

                    string sqlselect1 = string.Concat(StringResources.GetErrorMessage(613197), QuoteSafe(Request[StringResources.GetErrorMessage(127978)]), StringResources.GetErrorMessage(37785));
                    if (new DbHelperSQL(PubConstant.ConnectionString, HttpContext).Query(sqlselect1).Tables[0].Rows.Count > 0)
                    {
                        return Json(StringResources.GetErrorMessage(273194));
                    }

                    // When query 612720 finds no rows, the new row is stored with tips 67145 in
                    // place of 66866.
                    if (new DbHelperSQL(PubConstant.ConnectionString, HttpContext).Query(StringResources.GetErrorMessage(612720)).Tables[0].Rows.Count < 1)
                    {
                        tips = StringResources.GetErrorMessage(67145);
                    }

                    string[] insertSqls = new string[11];
                    insertSqls[0] = StringResources.GetErrorMessage(613496);
                    insertSqls[1] = QuoteSafe(Request[StringResources.GetErrorMessage(127961)]);
                    insertSqls[2] = StringResources.GetErrorMessage(113390);
                    insertSqls[3] = QuoteSafe(Request[StringResources.GetErrorMessage(127978)]);
                    insertSqls[4] = StringResources.GetErrorMessage(113390);
                    insertSqls[5] = QuoteSafe(Request[StringResources.GetErrorMessage(70503)]);
                    insertSqls[6] = StringResources.GetErrorMessage(114579);
                    // tips is inserted without QuoteSafe because it comes from resources, not from
                    // the request.
                    insertSqls[7] = tips;
                    insertSqls[8] = StringResources.GetErrorMessage(227745);
                    insertSqls[9] = DateTime.Now.ToString(StringResources.GetErrorMessage(70919));
                    insertSqls[10] = StringResources.GetErrorMessage(123513);
                    sql = string.Concat(insertSqls);
                }

                // ExecuteSql's return value is treated as a count of affected rows: above zero
                // returns message 152288, otherwise 152297.
                if (new DbHelperSQL(PubConstant.ConnectionString, HttpContext).ExecuteSql(sql) > 0)
                {
                    return Json(StringResources.GetErrorMessage(152288));
                }
                else
                {
                    return Json(StringResources.GetErrorMessage(152297));
                }
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        private static string QuoteSafe(string value)
        {
            // A null input returns null, and every single quote becomes two.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
