/*
 * Takes a number parameter and an optional flag parameter from the request, and uses them to build
 * and run SQL against the user table. It first runs one statement built around the number on its
 * own. It then builds a single script by appending a statement for each unlocked user whose
 * selected columns match a resource value, plus further statements chosen by two scalar queries.
 * Request keys and every piece of SQL text are looked up through StringResources. The sql string
 * is the shared state: each step appends to it, and the script runs only once, at the final
 * ExecuteSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using DBUtility;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult FastSetAllUserLimitGroup()
        {
            try
            {
                string sNO = "";
                string sql = "";
                string sFlag = "";
                // When this parameter is missing or empty, sFlag stays empty. Otherwise it becomes
                // one of two resource values, depending on whether the parameter equals a third
                // value.
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(571364)]))
                {
                    sFlag = Request[StringResources.GetErrorMessage(571364)] == StringResources.GetErrorMessage(490739)
                        ? StringResources.GetErrorMessage(67145)
                        : StringResources.GetErrorMessage(66866);
                }
                // Without the number parameter, nothing is executed and the fallback message at
                // the end is returned.
                if (!string.IsNullOrEmpty(Request[StringResources.GetErrorMessage(541797)]))
                {
                    sNO = Request[StringResources.GetErrorMessage(541797)];
                    // Single quotes are doubled so the number can sit inside quoted SQL literals;
                    // every later statement uses this escaped value.
                    string sNOSql = sNO.Replace("'", "''");
                    //写入日志
                    DbHelperSQL DbHelperSQLObject = new DbHelperSQL(GetCurrentUser());
                    string[] InArgs = new string[7];
                    InArgs[0] = StringResources.GetErrorMessage(559226);
                    InArgs[1] = sNOSql;
                    InArgs[2] = StringResources.GetErrorMessage(559692);
                    InArgs[3] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    InArgs[4] = StringResources.GetErrorMessage(559791);
                    InArgs[5] = sNOSql;
                    InArgs[6] = StringResources.GetErrorMessage(123513);
                    // This statement executes at once and separately from the batch, so it is
                    // already applied if the batch later fails. Its affected-row count is not
                    // checked.
                    int iRetval = DbHelperSQLObject.ExecuteSql(string.Concat(InArgs));
                    DataTable JiaoYinUser = new DbHelperSQL(GetCurrentUser())
                        .Query("SELECT Name FROM dbo.Users WHERE IsLocked ='0'").Tables[0];
                    foreach (DataRow row in JiaoYinUser.Rows)
                    {
                        string sUserName = row["Name"].ToString().Replace("'", "''");
                        // Rows[0] assumes the name lookup finds a row. If it finds none, the
                        // exception goes to the catch block.
                        DataTable data = new DbHelperSQL(GetCurrentUser())
                            .Query("SELECT Name, LOTTERYCODE,LIMITGROUP FROM dbo.Users  WHERE Name = '" +
                                   sUserName + "'").Tables[0];
                        List<string> sValue = new List<string>();
                        foreach (DataColumn dataColumn in data.Columns)
                        {
                            // Each of the three selected columns is compared with the same
                            // resource value. A match adds the column name without its first
                            // character, then a separator, then sFlag; for example, a matching
                            // LIMITGROUP contributes IMITGROUP, the separator and the flag.
                            if (data.Rows[0][dataColumn.ColumnName].ToString() == StringResources.GetErrorMessage(67145))
                            {
                                sValue.Add(string.Concat(
                                    dataColumn.ColumnName.Substring(1, dataColumn.ColumnName.Length - 1),
                                    StringResources.GetErrorMessage(66525),
                                    sFlag));
                            }
                        }

                        // A user with no matching column adds nothing to the script.
                        if (sValue.Count > 0)
                        {
                            string[] sqlArgs = new string[10];
                            // Slot 0 holds the script built so far, so each user's statement is
                            // appended rather than replacing earlier ones.
                            sqlArgs[0] = sql;
                            sqlArgs[1] = StringResources.GetErrorMessage(564402);
                            sqlArgs[2] = string.Join(",", sValue);
                            sqlArgs[3] = StringResources.GetErrorMessage(544420);
                            sqlArgs[4] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            sqlArgs[5] = StringResources.GetErrorMessage(560556);
                            sqlArgs[6] = sNOSql;
                            sqlArgs[7] = StringResources.GetErrorMessage(575779);
                            sqlArgs[8] = sUserName;
                            sqlArgs[9] = StringResources.GetErrorMessage(110135);
                            sql = string.Concat(sqlArgs);
                        }
                    }

                    // This statement is appended after the loop whether or not any user matched.
                    sql = sql + string.Format(StringResources.GetErrorMessage(575812),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sNOSql);
                    using (DbContext dbContext = new DbContext(GetCurrentUser()))
                    {
                        string sSetting = DapperExtensions.ExecuteSingle<string>(dbContext, string.Empty,
                            string.Format(StringResources.GetErrorMessage(571553)), null, null, null, CommandType.Text);
                        // The scalar setting chooses between two tail statements. The string.Empty
                        // default passed to ExecuteSingle stands in when the query yields no
                        // value.
                        if (sSetting == StringResources.GetErrorMessage(196910))
                        {
                            sql = sql + string.Format(StringResources.GetErrorMessage(579518), sNOSql);
                        }
                        else
                        {
                            sql = sql + string.Format(StringResources.GetErrorMessage(581584), sNOSql);
                        }

                        // An extra statement is appended only when this count is 0, which is also
                        // the default passed to ExecuteSingle.
                        if (DapperExtensions.ExecuteSingle<int>(dbContext, 0,
                                string.Format(StringResources.GetErrorMessage(558152)), null, null, null, CommandType.Text) == 0)
                        {
                            sql = string.Concat(
                                sql,
                                StringResources.GetErrorMessage(570983),
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                StringResources.GetErrorMessage(583590),
                                sNOSql,
                                StringResources.GetErrorMessage(558597));
                        }
                    }

                    // Success means the whole batch affected more than zero rows.
                    if (new DbHelperSQL(GetCurrentUser()).ExecuteSql(sql) > 0)
                    {
                        return Content(StringResources.GetErrorMessage(143847));
                    }
                    return Content(StringResources.GetErrorMessage(143856));
                }
                return Content(StringResources.GetErrorMessage(270416));
            }
            catch (Exception ex)
            {
                // Any exception, including database errors and a missing user row, is returned as
                // serialized content instead of being rethrown.
                return Content(ToJson(ex));
            }
        }
    }
}
