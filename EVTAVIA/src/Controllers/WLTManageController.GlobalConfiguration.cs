/*
 * Builds the global configuration page for the logged-in user's edition and database. It loads a
 * configuration table through the edition-specific helper and may append one extra row depending
 * on the client's address. It then scans the rows once to pick out six keyed values, rewriting two
 * of them in place. Those values are split or copied into ViewData, and one is resolved through a
 * second SQL query. The full table and the JSON-serialized result of another query are added to
 * ViewData before the view is returned.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using BaseHash;
using BLL;
using DBUtility;
using Newtonsoft.Json;
using System.Web.UI;
using Singletons;

using System.Security.Cryptography;
using DBUtility.GTPush;
using DBUtility.WEBEditionName;
using Model;
using Model.JsonClass;
using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        /// <summary>
        /// 世界通全局配置
        /// </summary>
        /// <returns></returns>
        public ActionResult GlobalConfiguration()
        {
            // The login ticket supplies both the edition name, which selects the helper instance,
            // and the database name passed to it; it is read again from the current request each
            // time either is needed.
            DataTable cnfg = BaseWEBEditionName.GetInstance(LoginTicket.Read(this.Request).EditionName).GetUserConfigurationByHtml(LoginTicket.Read(this.Request).DbName, StringResources.GetErrorMessage(512436));

            string userip = ValueStringConverter.Call(this.Request.UserHostAddress);
            int addressPart = IntConstants.Get(129936);
            // The client host address is compared as text with the decimal string of a looked-up
            // integer; only on an exact match is one extra row added, so the view then lists it
            // alongside the stored rows.
            if (userip == addressPart.ToString())
            {
                DataRow dr = cnfg.NewRow();
                dr[StringResources.GetErrorMessage(86871)] = StringResources.GetErrorMessage(512436);
                dr[StringResources.GetErrorMessage(86909)] = StringResources.GetErrorMessage(512445);
                dr[StringResources.GetErrorMessage(78902)] = "";
                dr[StringResources.GetErrorMessage(75690)] = StringResources.GetErrorMessage(512456);
                dr[StringResources.GetErrorMessage(78138)] = StringResources.GetErrorMessage(512463);
                cnfg.Rows.Add(dr);
            }

            // Each variable holds the value of the last row whose key matches; a key absent from
            // the table leaves its variable empty, which the later IsNullOrEmpty checks treat as
            // not configured.
            string threePartConfig = "";
            string plainConfig = "";
            string twoPartConfig = "";
            string switchConfig = "";
            string flagConfig = "";
            string queryConfig = "";

            string keyColumn = StringResources.GetErrorMessage(86257);
            string valueColumn = StringResources.GetErrorMessage(75690);
            // Keys are compared with ordinary case-sensitive string equality, and every row is
            // tested against every key, so a duplicate key overwrites the value taken from an
            // earlier row.
            for (int n = 0; n < cnfg.Rows.Count; n++)
            {
                DataRow row = cnfg.Rows[n];
                string key = ValueStringConverter.Call(row[keyColumn]);
                if (key == StringResources.GetErrorMessage(512532))
                {
                    threePartConfig = ValueStringConverter.Call(row[valueColumn]);
                }
                if (key == StringResources.GetErrorMessage(512553))
                {
                    twoPartConfig = ValueStringConverter.Call(row[valueColumn]);
                }
                if (key == StringResources.GetErrorMessage(512805))
                {
                    plainConfig = ValueStringConverter.Call(row[valueColumn]);
                }
                if (key == StringResources.GetErrorMessage(513011))
                {
                    // The row value is rewritten in place to one of two display strings: an exact
                    // match of the stored value gives the first, and anything else, including an
                    // empty value, gives the second. Because the row itself changes, the table
                    // placed in ViewData later shows the rewritten value too.
                    row[valueColumn] = (ValueStringConverter.Call(row[valueColumn]) == StringResources.GetErrorMessage(513038)) ? StringResources.GetErrorMessage(513078) : StringResources.GetErrorMessage(513063);
                    flagConfig = ValueStringConverter.Call(row[valueColumn]);
                }
                if (key == StringResources.GetErrorMessage(513228))
                {
                    // Same in-place two-way mapping as the previous key, with its own comparison
                    // and result strings.
                    row[valueColumn] = (ValueStringConverter.Call(row[valueColumn]) == StringResources.GetErrorMessage(165278)) ? StringResources.GetErrorMessage(513259) : StringResources.GetErrorMessage(512796);
                    switchConfig = ValueStringConverter.Call(row[valueColumn]);
                }
                if (key == StringResources.GetErrorMessage(513920))
                {
                    queryConfig = ValueStringConverter.Call(row[valueColumn]);
                }
            }

            // Defaults for the three split parts, so the view finds empty strings when the value
            // is missing or has too few parts; the two-part keys get no such default.
            ViewData[StringResources.GetErrorMessage(513656)] = "";
            ViewData[StringResources.GetErrorMessage(513667)] = "";
            ViewData[StringResources.GetErrorMessage(513678)] = "";

            if (!string.IsNullOrEmpty(twoPartConfig))
            {
                char[] separator = new char[1];
                separator[0] = (char)IntConstants.Get(130032);
                string[] parts = twoPartConfig.Split(separator);
                for (int aa = 0; aa < parts.Length; aa++)
                {
                    // The part-count test sits inside the loop but does not depend on the index,
                    // so either both leading parts are copied or neither is. For example, if that
                    // count were 1, a value splitting into two parts copies both, while a single
                    // part copies nothing.
                    if (parts.Length > IntConstants.Get(130040))
                    {
                        if (aa == 0)
                        {
                            ViewData[StringResources.GetErrorMessage(123152)] = parts[0];
                        }
                        if (aa == 1)
                        {
                            ViewData[StringResources.GetErrorMessage(123171)] = parts[1];
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(threePartConfig))
            {
                char[] separator = new char[1];
                separator[0] = (char)IntConstants.Get(130124);
                string[] parts = threePartConfig.Split(separator);
                for (int i = 0; i < parts.Length; i++)
                {
                    // Same all-or-none rule; parts after index 2 are ignored, and when the test
                    // fails the empty defaults set above remain.
                    if (parts.Length > IntConstants.Get(130132))
                    {
                        if (i == 0)
                        {
                            ViewData[StringResources.GetErrorMessage(513656)] = parts[0];
                        }
                        if (i == 1)
                        {
                            ViewData[StringResources.GetErrorMessage(513667)] = parts[1];
                        }
                        if (i == 2)
                        {
                            ViewData[StringResources.GetErrorMessage(513678)] = parts[2];
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(plainConfig))
            {
                ViewData[StringResources.GetErrorMessage(513734)] = plainConfig;
            }
            if (!string.IsNullOrEmpty(switchConfig))
            {
                ViewData[StringResources.GetErrorMessage(513850)] = switchConfig;
            }
            if (!string.IsNullOrEmpty(flagConfig))
            {
                ViewData[StringResources.GetErrorMessage(513881)] = flagConfig;
            }

            if (!string.IsNullOrEmpty(queryConfig))
            {
                // Single quotes in the stored value are doubled before it is placed between the
                // two fixed fragments of the statement.
                string sql = string.Concat(StringResources.GetErrorMessage(513957), queryConfig.Replace("'", "''"), StringResources.GetErrorMessage(71475));
                DataTable lv = new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteDataSet(sql).Tables[0];
                // The first row's column value is shown when the query returns rows; with no rows
                // the raw configured value is shown instead, and the raw value is always kept
                // under a second key.
                if (lv.Rows.Count > 0)
                {
                    ViewData[StringResources.GetErrorMessage(514125)] = lv.Rows[0][StringResources.GetErrorMessage(78902)];
                }
                else
                {
                    ViewData[StringResources.GetErrorMessage(514125)] = queryConfig;
                }
                ViewData[StringResources.GetErrorMessage(514162)] = queryConfig;
            }

            // The table passed here includes any appended row and the in-place rewrites made in
            // the loop.
            ViewData[StringResources.GetErrorMessage(153594)] = cnfg;
            ViewData[StringResources.GetErrorMessage(77694)] = LoginTicket.Read(this.Request).EditionName;
            // A separate query runs through a new helper on the same database, and its first
            // result table is serialized to JSON.
            ViewData[StringResources.GetErrorMessage(514193)] = JsonConvert.SerializeObject(new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteDataSet(StringResources.GetErrorMessage(514212)).Tables[0]);
            return new ViewResult { ViewData = this.ViewData, TempData = this.TempData };
        }
    }
}
