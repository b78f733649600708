/*
 * Builds the return-logistics user configuration page for the signed-in member. The action reads
 * the member and role from session and loads a key/value configuration table and a list table
 * through WLT_userconfigurationBLL. It appends one default row when the session site matches a
 * fixed value. It then walks the configuration rows once, rewriting some stored values into
 * display values in place and copying each recognised value into a local fremark variable, and
 * builds one combined string from the list table. Finally it moves the non-empty results, the
 * edited table and a few session values into ViewData and renders the default view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 逆物流系统：用户配置管理-用户配置管理
        /// </summary>
        /// <returns></returns>
        public ActionResult UserConfiguration()
        {
            // One business-layer object is created per request, and both table reads below go
            // through it with the same member and role values.
            WLT_userconfigurationBLL bll_configuration = new WLT_userconfigurationBLL();
            // Convert.ToString on a missing session entry yields an empty string, so Trim never
            // sees null and the query simply runs with empty member or role values.
            System.Data.DataTable dt_configuration = bll_configuration.GetUserConfigurationForReturn(Convert.ToString(Session["OMS_MemberId"]).Trim(), Convert.ToString(Session["OMS_RoleID"]).Trim());
            string AccountSiteid = Convert.ToString(Session["OMS_AccountSiteID"]).Trim();
            // The key and value column names are looked up once and reused for every row, both to
            // read values and to write rewritten values back.
            string keyColumn = StringResources.GetErrorMessage(86257);
            string valueColumn = StringResources.GetErrorMessage(75690);

            #region 初始化当前网店默认的配置 20150903
            // The extra default row is appended only when the trimmed session site id equals this
            // fixed number. Any other site, including an empty one, keeps the table as loaded.
            int extenop = 251769;
            if (AccountSiteid == extenop.ToString())
            {
                // NewRow gives a row with the table's schema, so every column named below must
                // exist in the table from GetUserConfigurationForReturn or the assignment throws.
                System.Data.DataRow drdefsite = dt_configuration.NewRow();
                drdefsite[StringResources.GetErrorMessage(86871)] = StringResources.GetErrorMessage(512436);
                drdefsite[StringResources.GetErrorMessage(86909)] = StringResources.GetErrorMessage(512445);
                drdefsite[StringResources.GetErrorMessage(78902)] = "";
                drdefsite[valueColumn] = StringResources.GetErrorMessage(512456);
                drdefsite[StringResources.GetErrorMessage(78138)] = StringResources.GetErrorMessage(512463);
                // The row is added before the scan loop, so the same key checks read it and may
                // rewrite it, and it is also part of the table handed to the view.
                dt_configuration.Rows.Add(drdefsite);
            }
            #endregion
            // The second table feeds only the combined fremark5 string built after the scan, and
            // its rows are read through a separate column name.
            System.Data.DataTable dt_combogrid = bll_configuration.GetUserConfigurationListForReturn(Convert.ToString(Session["OMS_MemberId"]).Trim(), Convert.ToString(Session["OMS_RoleID"]).Trim());
            //数据表转换为JSON格式
            string combogridJson = DataToJson(dt_combogrid);
            // Each of these starts empty, and its view entry is written only if the scan fills it,
            // so keys with no matching row are left out of ViewData entirely.
            string fremark1 = "";
            string fremark2 = "";
            string fremark3 = "";
            string fremark4 = "";
            // Unlike the others, fremark5 starts from a looked-up prefix. The list rows are
            // appended to it, and a closing suffix is added after the list loop.
            string fremark5 = StringResources.GetErrorMessage(49618);
            string fremark6 = "";
            string fremark7 = "";
            string fremark8 = "";
            string fremark9 = "";
            string fremark10 = "";
            string fremark11 = "";
            string fremark12 = "";
            string fremark13 = "";
            string fremark14 = "";
            string fremark15 = "";
            string fremark16 = "";
            string fremark17 = "";
            string fremark18 = "";
            // Every row is tested against every key in turn. The checks are independent ifs, so
            // when two rows carry the same key the later row's value wins.
            for (int i = 0; i < dt_configuration.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt_configuration.Rows[i];
                // Convert.ToString turns a DBNull key into an empty string rather than throwing.
                string rowKey = Convert.ToString(dr[keyColumn]);
                if (rowKey == StringResources.GetErrorMessage(512532))
                {
                    fremark1 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512553))
                {
                    fremark12 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512586))
                {
                    fremark2 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512615))
                {
                    fremark13 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512664))
                {
                    // For this key and the similar blocks below, the value is replaced in the row
                    // itself as well as in the local variable, so the table passed to the view
                    // shows the replaced text. The checks run in sequence on the current cell, so
                    // each later comparison sees any earlier replacement. A value that matches
                    // none of them is kept unchanged.
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(69906))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512695);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(68247))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512702);
                    }
                    fremark3 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512711))
                {
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(337780))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512744);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(512749))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512768);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(512773))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512796);
                    }
                    fremark11 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512805))
                {
                    fremark7 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(512826))
                {
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(512863))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512918);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(512937))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(512988);
                    }
                    fremark4 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513011))
                {
                    // Unlike the multi-if blocks, this ternary always overwrites the cell. A value
                    // equal to the compared resource becomes one result, and anything else,
                    // including an empty value, becomes the other.
                    dr[valueColumn] = Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(513038) ? StringResources.GetErrorMessage(513078) : StringResources.GetErrorMessage(513063);
                    fremark15 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513095))
                {
                    fremark6 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(308200))
                {
                    fremark9 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(308268))
                {
                    fremark10 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513134))
                {
                    // An empty value leaves fremark8 empty, so no view entry is made. A non-empty
                    // value is stored with a looked-up prefix in front, and the row itself is not
                    // changed.
                    if (Convert.ToString(dr[valueColumn]) != "")
                    {
                        fremark8 = StringResources.GetErrorMessage(513167) + Convert.ToString(dr[valueColumn]);
                    }
                }
                if (rowKey == StringResources.GetErrorMessage(513228))
                {
                    // This is the same two-way mapping as above: only an exact match gives the
                    // first result, and every other value falls to the second.
                    dr[valueColumn] = Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(165278) ? StringResources.GetErrorMessage(513259) : StringResources.GetErrorMessage(512796);
                    fremark14 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513268))
                {
                    // The same three comparisons and replacements are applied to this key and to
                    // the next one, and each feeds its own variable.
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(66866))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513327);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(67145))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513334);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(69567))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513341);
                    }
                    fremark16 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513352))
                {
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(66866))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513327);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(67145))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513334);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(69567))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513341);
                    }
                    fremark17 = Convert.ToString(dr[valueColumn]);
                }
                if (rowKey == StringResources.GetErrorMessage(513407))
                {
                    // This is a three-way mapping again, and a value that matches none of the
                    // three passes through as stored.
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(513464))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513483);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(513490))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513537);
                    }
                    if (Convert.ToString(dr[valueColumn]) == StringResources.GetErrorMessage(513556))
                    {
                        dr[valueColumn] = StringResources.GetErrorMessage(513595);
                    }
                    fremark18 = Convert.ToString(dr[valueColumn]);
                }
            }

            // Each list row appends the same separator, then the row's name text twice with a
            // middle piece between, then an ending that differs for the last row.
            string nameColumn = StringResources.GetErrorMessage(153535);
            for (int k = 0; k < dt_combogrid.Rows.Count; k++)
            {
                object cell = dt_combogrid.Rows[k][nameColumn];
                // A DBNull cell becomes an empty string through ToString, and string.Concat treats
                // a null text as empty, so either way the two name slots come out empty.
                string text = cell == null ? null : cell.ToString();
                // Example with two rows A and B: fremark5 becomes prefix + separator + A + middle
                // + A + non-last ending + separator + B + middle + B + last-row ending, and the
                // closing suffix follows after the loop. With no rows the loop does nothing and
                // fremark5 is just prefix plus suffix.
                if (k == dt_combogrid.Rows.Count - 1)
                {
                    fremark5 = string.Concat(new string[] { fremark5, StringResources.GetErrorMessage(513614), text, StringResources.GetErrorMessage(513635), text, StringResources.GetErrorMessage(71930) });
                }
                else
                {
                    fremark5 = string.Concat(new string[] { fremark5, StringResources.GetErrorMessage(513614), text, StringResources.GetErrorMessage(513635), text, StringResources.GetErrorMessage(76625) });
                }
            }
            fremark5 = fremark5 + StringResources.GetErrorMessage(49621);

            // These three entries are cleared first so the view always finds them, even when
            // fremark1 is missing or has too few parts. The two entries filled from fremark12 get
            // no such default.
            ViewData[StringResources.GetErrorMessage(513656)] = "";
            ViewData[StringResources.GetErrorMessage(513667)] = "";
            ViewData[StringResources.GetErrorMessage(513678)] = "";
            if (string.IsNullOrEmpty(fremark12) == false)
            {
                // fremark12 is split on commas, and the first two parts are used only when there
                // are at least two, so a value without a comma leaves both entries unset. Example:
                // "a,b,c" sets the entries to "a" and "b" and ignores "c".
                string[] parts = fremark12.Split(new char[] { ',' });
                for (int k = 0; k < parts.Length; k++)
                {
                    if (parts.Length > 1)
                    {
                        if (k == 0)
                        {
                            ViewData[StringResources.GetErrorMessage(123152)] = parts[0];
                        }
                        if (k == 1)
                        {
                            ViewData[StringResources.GetErrorMessage(123171)] = parts[1];
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(fremark1) == false)
            {
                string[] parts = fremark1.Split(new char[] { ',' });
                for (int k = 0; k < parts.Length; k++)
                {
                    // At least three comma-separated parts are needed. With fewer, the three
                    // entries keep the empty strings set above. Example: "x,y" splits into two
                    // parts, so nothing is copied.
                    if (parts.Length > 2)
                    {
                        if (k == 0)
                        {
                            ViewData[StringResources.GetErrorMessage(513656)] = parts[0];
                        }
                        if (k == 1)
                        {
                            ViewData[StringResources.GetErrorMessage(513667)] = parts[1];
                        }
                        if (k == 2)
                        {
                            ViewData[StringResources.GetErrorMessage(513678)] = parts[2];
                        }
                    }
                }
            }
            // From here each non-empty fremark is copied under its own key. An empty one leaves
            // that key unset rather than storing an empty string.
            if (string.IsNullOrEmpty(fremark5) == false)
            {
                ViewData[StringResources.GetErrorMessage(49397)] = fremark5;
            }
            if (string.IsNullOrEmpty(fremark6) == false)
            {
                ViewData[StringResources.GetErrorMessage(513689)] = fremark6;
            }
            if (string.IsNullOrEmpty(fremark2) == false)
            {
                ViewData[StringResources.GetErrorMessage(513708)] = fremark2;
            }
            if (string.IsNullOrEmpty(fremark11) == false)
            {
                ViewData[StringResources.GetErrorMessage(513721)] = fremark11;
            }
            if (string.IsNullOrEmpty(fremark3) == false)
            {
                ViewData[StringResources.GetErrorMessage(167851)] = fremark3;
            }
            if (string.IsNullOrEmpty(fremark7) == false)
            {
                ViewData[StringResources.GetErrorMessage(513734)] = fremark7;
            }
            if (string.IsNullOrEmpty(fremark4) == false)
            {
                ViewData[StringResources.GetErrorMessage(513749)] = fremark4;
            }
            if (string.IsNullOrEmpty(fremark8) == false)
            {
                ViewData[StringResources.GetErrorMessage(513766)] = fremark8;
            }
            if (string.IsNullOrEmpty(fremark9) == false)
            {
                ViewData[StringResources.GetErrorMessage(513783)] = fremark9;
            }
            if (string.IsNullOrEmpty(fremark10) == false)
            {
                ViewData[StringResources.GetErrorMessage(513806)] = fremark10;
            }
            if (string.IsNullOrEmpty(fremark13) == false)
            {
                ViewData[StringResources.GetErrorMessage(513829)] = fremark13;
            }
            if (string.IsNullOrEmpty(fremark14) == false)
            {
                ViewData[StringResources.GetErrorMessage(513850)] = fremark14;
            }
            if (string.IsNullOrEmpty(fremark15) == false)
            {
                ViewData[StringResources.GetErrorMessage(513881)] = fremark15;
            }
            // These three reuse, as their ViewData keys, the same lookup ids as the configuration
            // keys they were read from.
            if (string.IsNullOrEmpty(fremark16) == false)
            {
                ViewData[StringResources.GetErrorMessage(513268)] = fremark16;
            }
            if (string.IsNullOrEmpty(fremark17) == false)
            {
                ViewData[StringResources.GetErrorMessage(513352)] = fremark17;
            }
            if (string.IsNullOrEmpty(fremark18) == false)
            {
                ViewData[StringResources.GetErrorMessage(513407)] = fremark18;
            }
            // The whole configuration table goes to the view after the scan, so it includes the
            // default row when it was added and every value rewritten in place.
            ViewData[StringResources.GetErrorMessage(153594)] = dt_configuration;
            // This session value is passed as the raw object, possibly null. The name below is
            // converted to a string, so a missing name becomes empty.
            ViewData[StringResources.GetErrorMessage(196397)] = Session["OMS_Dangerorordinary"];
            ViewData[StringResources.GetErrorMessage(77694)] = Convert.ToString(Session["OMS_Realname"]);

            // View() with no name renders the view matching this action, which reads the entries
            // set above.
            return View();
        }
    }
}
