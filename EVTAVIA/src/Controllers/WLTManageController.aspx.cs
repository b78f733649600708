/*
 * Writes a set of rows to the print database, either in a branch keyed by a value from the request
 * or as new rows owned by the signed-in user. Both branches first run a duplicate check on one
 * request field. They then parse two JSON arrays from the request, build one batch of SQL text
 * from numbered StringResources fragments and request values, and run it in a single call. Every
 * outcome, including any exception, is returned as plain content rather than a view.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Runtime.Serialization.Json;
using System.Data;
using DBUtility;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{   
	public partial  class WLTManageController
    {

        public ActionResult UpdateCloudPrintTeam()
        {

            // Requests without a user name go to the home page before any database work.
            if (string.IsNullOrEmpty(UserName))
            {
                return RedirectToAction("Index", "Home");
            }


            try
            {

                // A non-empty value in this field selects the branch whose statements are keyed by
                // that value. Without it, control falls through to the owner-keyed insert further
                // down.
                if (string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(123201)]) == false)
                {
                    var dbhP = new DbHelperSQL(PubConstant.ConnectionString, PrintDBConStr);

                    // This check places the same request value twice between three fixed
                    // fragments, while the check in the other branch uses it once.
                    string[] checkSql = { StringResources.GetErrorMessage(634017), Request[StringResources.GetErrorMessage(127978)],
                                          StringResources.GetErrorMessage(634134), Request[StringResources.GetErrorMessage(127978)],
                                          StringResources.GetErrorMessage(634183) };

                    // Any returned row stops the method with the field value plus a fixed message,
                    // before anything is parsed or written.
                    if (dbhP.Query(string.Concat(checkSql)).Tables[0].Rows.Count > 0)
                    {
                        return Content(Request[StringResources.GetErrorMessage(127978)] + StringResources.GetErrorMessage(634218));
                    }

                    // Both request fields must hold JSON arrays: members are read as objects with
                    // three named fields, and entries as plain values. Input that cannot be parsed
                    // throws and ends in the catch.
                    dynamic members = JsonConvert.DeserializeObject(Request[StringResources.GetErrorMessage(634227)]);
                    dynamic entries = JsonConvert.DeserializeObject(Request[StringResources.GetErrorMessage(285831)]);
                    string sqlText = "";

                    //entries already used by another team
                    for (int i = 0; i < entries.Count; i++)
                    {
                        // Each entry gets its own query on a new helper. The first entry that
                        // returns a row stops the method and reports that row's column. The batch
                        // is built only after every entry passes, so a conflict leaves nothing
                        // written.
                        DataTable dt = new DbHelperSQL(PubConstant.ConnectionString, PrintDBConStr).Query((string)(
                            StringResources.GetErrorMessage(634250) + entries[i] + StringResources.GetErrorMessage(634488)
                            + Request[StringResources.GetErrorMessage(123201)] + StringResources.GetErrorMessage(123513))).Tables[0];

                        if (dt.Rows.Count > 0)
                        {
                            return Content(dt.Rows[0][StringResources.GetErrorMessage(116169)].ToString() + StringResources.GetErrorMessage(634541));
                        }
                    }

                    // The three statements keyed by the branch value come first, and the member
                    // and entry statements follow them in the same batch. If any of these request
                    // fields is absent, ToString throws a NullReferenceException, which the catch
                    // returns as text.
                    sqlText = sqlText + StringResources.GetErrorMessage(634574)
                              + Request[StringResources.GetErrorMessage(127978)].ToString().Trim() + StringResources.GetErrorMessage(634665)
                              + Request[StringResources.GetErrorMessage(112271)].ToString().Trim() + StringResources.GetErrorMessage(634702)
                              + Request[StringResources.GetErrorMessage(309918)].ToString().Trim() + StringResources.GetErrorMessage(284743)
                              + Request[StringResources.GetErrorMessage(123201)].ToString().Trim() + StringResources.GetErrorMessage(110135);
                    sqlText = sqlText + StringResources.GetErrorMessage(634747)
                              + Request[StringResources.GetErrorMessage(123201)].ToString().Trim() + StringResources.GetErrorMessage(110135);
                    sqlText = sqlText + StringResources.GetErrorMessage(634862)
                              + Request[StringResources.GetErrorMessage(123201)].ToString().Trim() + StringResources.GetErrorMessage(110135);

                    //members
                    for (int o = 0; o < members.Count; o++)
                    {
                        // The flag is written as 1 when it equals true and as 0 otherwise. For
                        // example, a member whose flag is true adds a statement with 1 in its last
                        // value.
                        sqlText += StringResources.GetErrorMessage(634971) + Request[StringResources.GetErrorMessage(123201)] + StringResources.GetErrorMessage(113390)
                                   + members[o][StringResources.GetErrorMessage(635157)] + StringResources.GetErrorMessage(113390)
                                   + members[o][StringResources.GetErrorMessage(635168)].ToString().Trim() + StringResources.GetErrorMessage(113390)
                                   + (members[o][StringResources.GetErrorMessage(79396)] == true ? 1 : 0) + StringResources.GetErrorMessage(116342);
                    }

                    //entries
                    for (int q = 0; q < entries.Count; q++)
                    {
                        sqlText += StringResources.GetErrorMessage(635183) + Request[StringResources.GetErrorMessage(123201)] + StringResources.GetErrorMessage(113390)
                                   + entries[q] + StringResources.GetErrorMessage(116342);
                    }

                    // The whole batch runs in one ExecuteSql call. A result above zero picks the
                    // first reply; zero or less picks the second.
                    if (new DbHelperSQL(PubConstant.ConnectionString, PrintDBConStr).ExecuteSql(sqlText) > 0)
                    {
                        return Content(StringResources.GetErrorMessage(143847));
                    }
                    return Content(StringResources.GetErrorMessage(143856));
                }

                if (new DbHelperSQL(PubConstant.ConnectionString, PrintDBConStr).Query(
                        StringResources.GetErrorMessage(634017) + Request[StringResources.GetErrorMessage(127978)].ToString().Trim()
                        + StringResources.GetErrorMessage(282527)).Tables[0].Rows.Count > 0)
                {
                    return Content(Request[StringResources.GetErrorMessage(127978)] + StringResources.GetErrorMessage(634218));
                }

                dynamic newMembers = JsonConvert.DeserializeObject(Request[StringResources.GetErrorMessage(634227)]);
                dynamic newEntries = JsonConvert.DeserializeObject(Request[StringResources.GetErrorMessage(285831)]);
                string insertSql = "";
                // The new rows are keyed by the identity name instead of a request value.
                string owner = User.Identity.Name;

                // One statement for the record comes before the member and entry statements. It
                // uses the same three trimmed request fields as the other branch.
                insertSql = insertSql + StringResources.GetErrorMessage(635313) + owner + StringResources.GetErrorMessage(113390)
                            + Request[StringResources.GetErrorMessage(127978)].ToString().Trim() + StringResources.GetErrorMessage(113390)
                            + Request[StringResources.GetErrorMessage(112271)].ToString().Trim() + StringResources.GetErrorMessage(113390)
                            + Request[StringResources.GetErrorMessage(309918)].ToString().Trim() + StringResources.GetErrorMessage(116342);

                //members
                for (int n = 0; n < newMembers.Count; n++)
                {
                    insertSql += StringResources.GetErrorMessage(634971) + owner + StringResources.GetErrorMessage(113390)
                                 + newMembers[n][StringResources.GetErrorMessage(635157)] + StringResources.GetErrorMessage(113390)
                                 + newMembers[n][StringResources.GetErrorMessage(635168)].ToString().Trim() + StringResources.GetErrorMessage(113390)
                                 + (newMembers[n][StringResources.GetErrorMessage(79396)] == true ? 1 : 0) + StringResources.GetErrorMessage(116342);
                }

                //entries
                for (int m = 0; m < newEntries.Count; m++)
                {
                    insertSql += StringResources.GetErrorMessage(635183) + owner + StringResources.GetErrorMessage(113390)
                                 + newEntries[m] + StringResources.GetErrorMessage(116342);
                }

                // As in the other branch, a positive result picks the first message and anything
                // else the second, but this branch has its own pair of messages.
                if (new DbHelperSQL(PubConstant.ConnectionString, PrintDBConStr).ExecuteSql(insertSql) > 0)
                {
                    return Content(StringResources.GetErrorMessage(143865));
                }
                return Content(StringResources.GetErrorMessage(143874));
            }
            catch (Exception err)
            {
                // Any exception from parsing, absent fields or the database is returned as its
                // message text in a normal response.
                return Content(err.Message);
            }

        }
    }
}
