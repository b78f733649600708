/*
 * Builds the data for a configuration page, using the signed-in user's database. It loads a table
 * of key/value configuration rows through the edition-specific helper and a second table by a
 * direct SQL query. It then picks values out of the first table by matching the key column,
 * rewrites some of them in place, and copies them into ViewData under keys held in resources. The
 * whole first table, rewritten rows included, is also handed to the view together with the user
 * and edition names from the login ticket. All column names, keys, SQL text and numeric limits
 * come from StringResources and IntConstants lookups rather than literals.
 */
using System;
using System.Data;
using System.Web.Mvc;
using Singletons;
using DBUtility;
using DBUtility.GTPush;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// Renders the default view for this action; it takes no parameters and gets the database,
        /// edition and user from the login ticket read from the current request.
        /// </summary>
        public ActionResult BusinessRecordConfiguration()
        {
            // Fallback text for str中文, kept only when the second query returns too few rows to
            // pass the count check below.
            string str中文 = StringResources.GetErrorMessage(163721);
            // Configuration rows come from the helper chosen by the ticket's edition name and are
            // queried against the ticket's database; these rows are scanned by key below and later
            // passed whole to the view.
            DataTable dt工序经办人 = BaseWEBEditionName.GetInstance(LoginTicket.Read(this.Request).EditionName).GetUserConfigurationByHtml(LoginTicket.Read(this.Request).DbName, StringResources.GetErrorMessage(514346));
            // Runs the SQL text held in resources against the ticket's database and keeps one
            // table of the result set, picked by a looked-up index.
            DataTable dt经办 = new DbHelperSQL(PubConstant.ConnectionString, LoginTicket.Read(this.Request).DbName).ExecuteDataSet(StringResources.GetErrorMessage(514359)).Tables[IntConstants.GetValue(130484)];
            // Both tables are read through the same key and value column names, so they must share
            // that column layout.
            string keyColumn = StringResources.GetErrorMessage(86257);
            string valueColumn = StringResources.GetErrorMessage(75690);
            // When the row count is above the looked-up threshold, one row's value column replaces
            // the fallback text; otherwise the resource text from above stays.
            if (dt经办.Rows.Count > IntConstants.GetValue(130488))
            {
                str中文 = dt经办.Rows[IntConstants.GetValue(130492)][valueColumn].ToString();
            }
            // Each holder starts empty and stays empty unless a row with its key is found, which
            // later decides whether its ViewData entry is written at all.
            string labelname_regedit = "";
            string valuename_regedit = "";
            string C_YGFL1_regedit = "";
            string C_Kzwg_regedit = "";
            string C_DeptCode_regedit = "";
            string C_DutyName_regedit = "";
            string C_JobName_regedit = "";
            string C_MachineCode_regedit = "";
            string C_UserName_regedit = "";
            string C_Xiudian_regedit = "";
            string C_GanWu_regedit = "";

            // Every row is tested against every key with separate if statements, not else-if, so
            // if the same key appears in more than one row, the last one read wins.
            for (int i = IntConstants.GetValue(130496); i < dt工序经办人.Rows.Count; i = i + IntConstants.GetValue(130500))
            {
                DataRow row = dt工序经办人.Rows[i];
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(512553))
                {
                    labelname_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(512586))
                {
                    C_YGFL1_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(512615))
                {
                    C_MachineCode_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(512664))
                {
                    // These checks run one after another, so a value replaced by the first check
                    // is compared again by the second before it is stored.
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(69906))
                    {
                        // Writing back into row changes dt工序经办人 itself, and that table is what the
                        // view receives at the end, so the view sees the replaced text rather than
                        // what the query returned.
                        row[valueColumn] = StringResources.GetErrorMessage(512695);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(68247))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(512702);
                    }
                    C_Kzwg_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(512805))
                {
                    C_DeptCode_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(308200))
                {
                    C_DutyName_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(308268))
                {
                    C_JobName_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(513268))
                {
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(66866))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513327);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(67145))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513334);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(69567))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513341);
                    }
                    C_UserName_regedit = row[valueColumn].ToString();
                }
                // Same replacement table as the branch above, applied to a different key.
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(513352))
                {
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(66866))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513327);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(67145))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513334);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(69567))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513341);
                    }
                    C_Xiudian_regedit = row[valueColumn].ToString();
                }
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(513407))
                {
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(513464))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513483);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(513490))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513537);
                    }
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(513556))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(513595);
                    }
                    C_GanWu_regedit = row[valueColumn].ToString();
                }
                // Uses else-if, so at most one replacement applies; unlike the other keys, no
                // holder variable is filled, so this rewrite reaches the view only through the
                // table itself.
                if (row[keyColumn].ToString() == StringResources.GetErrorMessage(514529))
                {
                    if (row[valueColumn].ToString() == StringResources.GetErrorMessage(514580))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(514597);
                    }
                    else if (row[valueColumn].ToString() == StringResources.GetErrorMessage(514600))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(514633);
                    }
                    else if (row[valueColumn].ToString() == StringResources.GetErrorMessage(69932))
                    {
                        row[valueColumn] = StringResources.GetErrorMessage(514642);
                    }
                }
            }
            // These three entries start as empty strings, so the view finds a value for them even
            // when the split below assigns nothing.
            ViewData[StringResources.GetErrorMessage(513656)] = "";
            ViewData[StringResources.GetErrorMessage(513667)] = "";
            ViewData[StringResources.GetErrorMessage(513678)] = "";
            // The empty test is turned into 1 or 0 and compared with a looked-up constant, so
            // whether this block runs depends on that constant; the same pattern guards each
            // single assignment further down.
            if ((string.IsNullOrEmpty(labelname_regedit) ? 1 : 0) == IntConstants.GetValue(130576))
            {
                // The separator array's length, the slot filled and the character used all come
                // from IntConstants lookups.
                char[] separators = new char[IntConstants.GetValue(130580)];
                separators[IntConstants.GetValue(130584)] = (char)IntConstants.GetValue(130588);
                string[] array = labelname_regedit.Split(separators);
                // The length check is the same on every pass, so it only decides whether any
                // assignment happens; the loop index just selects which assignment fires, while
                // the values are read from fixed looked-up positions, not array[j].
                for (int j = IntConstants.GetValue(130592); j < array.Length; j = j + IntConstants.GetValue(130664))
                {
                    if (array.Length > IntConstants.GetValue(130596))
                    {
                        if (j == IntConstants.GetValue(130600))
                        {
                            ViewData[StringResources.GetErrorMessage(123152)] = array[IntConstants.GetValue(130628)];
                        }
                        if (j == IntConstants.GetValue(130632))
                        {
                            ViewData[StringResources.GetErrorMessage(123171)] = array[IntConstants.GetValue(130660)];
                        }
                    }
                }
            }
            // Same split-and-assign pattern as above, here filling the three entries that were
            // preset to empty strings.
            if ((string.IsNullOrEmpty(valuename_regedit) ? 1 : 0) == IntConstants.GetValue(130668))
            {
                char[] separators2 = new char[IntConstants.GetValue(130672)];
                separators2[IntConstants.GetValue(130676)] = (char)IntConstants.GetValue(130680);
                string[] array2 = valuename_regedit.Split(separators2);
                for (int k = IntConstants.GetValue(130684); k < array2.Length; k = k + IntConstants.GetValue(130788))
                {
                    if (array2.Length > IntConstants.GetValue(130688))
                    {
                        if (k == IntConstants.GetValue(130692))
                        {
                            ViewData[StringResources.GetErrorMessage(513656)] = array2[IntConstants.GetValue(130720)];
                        }
                        if (k == IntConstants.GetValue(130724))
                        {
                            ViewData[StringResources.GetErrorMessage(513667)] = array2[IntConstants.GetValue(130752)];
                        }
                        if (k == IntConstants.GetValue(130756))
                        {
                            ViewData[StringResources.GetErrorMessage(513678)] = array2[IntConstants.GetValue(130784)];
                        }
                    }
                }
            }
            // Each holder is copied to its own ViewData key only when the guard passes; otherwise
            // that key is never set and the view gets no entry for it.
            if ((string.IsNullOrEmpty(C_YGFL1_regedit) ? 1 : 0) == IntConstants.GetValue(130792))
            {
                ViewData[StringResources.GetErrorMessage(513708)] = C_YGFL1_regedit;
            }
            if ((string.IsNullOrEmpty(C_Kzwg_regedit) ? 1 : 0) == IntConstants.GetValue(130820))
            {
                ViewData[StringResources.GetErrorMessage(167851)] = C_Kzwg_regedit;
            }
            if ((string.IsNullOrEmpty(C_DeptCode_regedit) ? 1 : 0) == IntConstants.GetValue(130848))
            {
                ViewData[StringResources.GetErrorMessage(513734)] = C_DeptCode_regedit;
            }
            if ((string.IsNullOrEmpty(C_DutyName_regedit) ? 1 : 0) == IntConstants.GetValue(130876))
            {
                ViewData[StringResources.GetErrorMessage(513783)] = C_DutyName_regedit;
            }
            if ((string.IsNullOrEmpty(C_JobName_regedit) ? 1 : 0) == IntConstants.GetValue(130904))
            {
                ViewData[StringResources.GetErrorMessage(513806)] = C_JobName_regedit;
            }
            if ((string.IsNullOrEmpty(C_MachineCode_regedit) ? 1 : 0) == IntConstants.GetValue(130932))
            {
                ViewData[StringResources.GetErrorMessage(513829)] = C_MachineCode_regedit;
            }
            if ((string.IsNullOrEmpty(C_UserName_regedit) ? 1 : 0) == IntConstants.GetValue(130960))
            {
                // The ViewData key here uses the same resource text as the row key matched in the
                // loop, as do the Xiudian and GanWu entries below, so the view and the
                // configuration table share these names.
                ViewData[StringResources.GetErrorMessage(513268)] = C_UserName_regedit;
            }
            if ((string.IsNullOrEmpty(C_Xiudian_regedit) ? 1 : 0) == IntConstants.GetValue(130988))
            {
                ViewData[StringResources.GetErrorMessage(513352)] = C_Xiudian_regedit;
            }
            // str中文 comes from the second query or the fallback text, not from the configuration
            // rows.
            if ((string.IsNullOrEmpty(str中文) ? 1 : 0) == IntConstants.GetValue(131016))
            {
                ViewData[StringResources.GetErrorMessage(514649)] = str中文;
            }
            if ((string.IsNullOrEmpty(C_GanWu_regedit) ? 1 : 0) == IntConstants.GetValue(131044))
            {
                ViewData[StringResources.GetErrorMessage(513407)] = C_GanWu_regedit;
            }
            // Passes the table after the in-place rewrites, so every row, whether its key was
            // matched or not, is available to the view.
            ViewData[StringResources.GetErrorMessage(153594)] = dt工序经办人;
            // The user and edition names come from the same login ticket that chose the database
            // and helper above.
            ViewData[StringResources.GetErrorMessage(196397)] = LoginTicket.Read(this.Request).UserName;
            ViewData[StringResources.GetErrorMessage(77694)] = LoginTicket.Read(this.Request).EditionName;
            return View();
        }
    }
}
