/*
 * Applies a limit setting to a set of ids taken from the request and reports the outcome as plain
 * text. A type flag and an id list are read from request parameters, the action is logged, and one
 * statement is executed at once. SQL for each user whose limit row holds a given marker value is
 * then collected into a single batch string. Further statements are appended depending on two
 * scalar queries, and the batch runs in one ExecuteSql call. All SQL text, parameter keys and
 * responses come from StringResources lookups, and any exception's message becomes the response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using BLL;
using DBUtility;
using Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Web.Security;
using Singletons;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        public ActionResult FastSetAllUserLimit()
        {
            try
            {
                // strSql accumulates every statement of the final batch; logtype stays empty when
                // its parameter is missing and is then concatenated as an empty string.
                string ids = "",
                    strSql = "",
                    logtype = "";

                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(571364)]))
                {
                    // Only an exact match with one resource value selects the first logtype; any
                    // other non-empty value selects the second.
                    logtype = Request[StringResources.GetErrorMessage(571364)] == StringResources.GetErrorMessage(490739)
                        ? StringResources.GetErrorMessage(67145)
                        : StringResources.GetErrorMessage(66866);
                }

                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(123186)]))
                {
                    // Doubling apostrophes lets the raw id list be placed inside quoted SQL
                    // literals in every statement built below.
                    ids = Request[StringResources.GetErrorMessage(123186)].Replace("'", "''");

                    WriteLog(StringResources.GetErrorMessage(571379) + LoginName + StringResources.GetErrorMessage(571424) + logtype + StringResources.GetErrorMessage(571449) + ids);

                    DbHelperSQL dbHelper = new DbHelperSQL(PubConstant.ConnectionString, ControllerContext);
                    // This statement is executed on its own, before the batch exists, so its
                    // effect does not depend on the later ExecuteSql result.
                    dbHelper.ExecuteSql(StringResources.GetErrorMessage(560021) + ids + StringResources.GetErrorMessage(559692)
                        + DateTime.Now.ToString(StringResources.GetErrorMessage(70919))
                        + StringResources.GetErrorMessage(544127) + ids + StringResources.GetErrorMessage(123513));

                    DataTable tblUsers = new DbHelperSQL(PubConstant.ConnectionString, ControllerContext).Query(StringResources.GetErrorMessage(571466)).Tables[0];
                    foreach (DataRow row in tblUsers.Rows)
                    {
                        // One query runs per user row, so the cost grows with the number of users
                        // returned above.
                        DataTable tblLimit = new DbHelperSQL(PubConstant.ConnectionString, ControllerContext).Query(
                            StringResources.GetErrorMessage(549092) + row[StringResources.GetErrorMessage(548739)].ToString() + StringResources.GetErrorMessage(37785)).Tables[0];

                        List<string> setList = new List<string>();
                        foreach (DataColumn column in tblLimit.Columns)
                        {
                            // Rows[0] requires the per-user query to return a row; an empty result
                            // throws, and the catch returns that exception's message.
                            if (tblLimit.Rows[0][column.ColumnName].ToString() == StringResources.GetErrorMessage(67145))
                            {
                                // The column name loses its last character before the separator
                                // and logtype are added, e.g. a column "AB1" yields "AB" followed
                                // by the separator and logtype.
                                setList.Add(column.ColumnName.Substring(0, column.ColumnName.Length - 1) + StringResources.GetErrorMessage(66525) + logtype);
                            }
                        }

                        // Users with no marked columns contribute no statement to the batch.
                        if (setList.Count > 0)
                        {
                            strSql = strSql + StringResources.GetErrorMessage(549616)
                                + string.Join(StringResources.GetErrorMessage(37797), setList)
                                + StringResources.GetErrorMessage(544420)
                                + DateTime.Now.ToString(StringResources.GetErrorMessage(70919))
                                + StringResources.GetErrorMessage(544449) + ids
                                + StringResources.GetErrorMessage(544484)
                                + row[StringResources.GetErrorMessage(548739)].ToString()
                                + StringResources.GetErrorMessage(110135);
                        }
                    }

                    // Appended unconditionally, so the batch is never empty when ExecuteSql runs.
                    strSql = strSql + string.Format(StringResources.GetErrorMessage(554466), DateTime.Now.ToString(StringResources.GetErrorMessage(70919)), ids);

                    using (DbContext vdb = new DbContext(PubConstant.ConnectionString, ControllerContext))
                    {
                        // The extra statement is chosen only for the first logtype, by comparing a
                        // scalar query result with a resource value.
                        if (logtype == StringResources.GetErrorMessage(67145))
                        {
                            if (vdb.ExecuteSingle<string>(string.Empty, string.Format(StringResources.GetErrorMessage(571553)), null, null, null, CommandType.Text) == StringResources.GetErrorMessage(196910))
                            {
                                strSql = strSql + string.Format(StringResources.GetErrorMessage(571731), ids);
                            }
                            else
                            {
                                strSql = strSql + string.Format(StringResources.GetErrorMessage(573785), ids);
                            }
                        }

                        // A count of zero from this query adds one more statement using the same
                        // timestamp format and ids.
                        if (vdb.ExecuteSingle<int>(0, string.Format(StringResources.GetErrorMessage(558152)), null, null, null, CommandType.Text) == 0)
                        {
                            strSql = strSql + StringResources.GetErrorMessage(558484)
                                + DateTime.Now.ToString(StringResources.GetErrorMessage(70919))
                                + StringResources.GetErrorMessage(544449) + ids
                                + StringResources.GetErrorMessage(558597);
                        }
                    }

                    // A positive affected-row count from the whole batch selects the success text;
                    // zero selects the other text.
                    if (new DbHelperSQL(PubConstant.ConnectionString, ControllerContext).ExecuteSql(strSql) > 0)
                    {
                        return Content(StringResources.GetErrorMessage(143847));
                    }
                    return Content(StringResources.GetErrorMessage(143856));
                }

                // Without an ids parameter nothing is logged or executed.
                return Content(StringResources.GetErrorMessage(270416));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

    }
}
