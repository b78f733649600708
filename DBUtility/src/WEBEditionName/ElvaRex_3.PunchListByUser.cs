/*
 * Builds a paged punch-list query for one login or for all logins, runs it against the web
 * database for DBName, and returns one window of rows while reporting the total through
 * recordCount. It first fixes a reference date and a login filter. Then, depending on aType, it
 * fills two filter builders and a team-ID fragment, and merges all four into one SQL template.
 * Before the main query it runs two preparatory statements in order: a conditional update, then a
 * multi-part batch. It then runs the composed query, reads the count and fetches the page, all on
 * the same web connection.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {

        /// <summary>
        /// page is used as a row offset, not a page number: the upper bound of the fetched window
        /// is page + pageSize.
        /// </summary>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string teamid, string DBName)
        {
            // When aStrDate is empty the current local time is used, so DBDate is always derived
            // from a parseable value.
            string startText;
            if (!string.IsNullOrEmpty(aStrDate)) startText = aStrDate; else
            {
                DateTime now = DateTime.Now;
                startText = now.ToString();
            }
            // Convert.ToDateTime parses with the current culture, so a non-empty aStrDate must be
            // a date string in that format. In the first aType branch the same argument is also
            // split into two integers.
            DateTime ddd = Convert.ToDateTime(startText);
            string DBDate = ddd.ToString(StringResources.GetString(695321));
            string TeamIDSql = "";

            StringBuilder stringBuilder = new StringBuilder();
            // An empty login ID selects the unfiltered form. Otherwise the login is quoted-escaped
            // and inserted into the filtered form.
            if (string.IsNullOrEmpty(aLoginID)) stringBuilder.Append(StringResources.GetString(837603)); else stringBuilder.AppendFormat(StringResources.GetString(837628), SqlText(aLoginID));

            // These two builders always receive the same kind of filter, but in separate
            // templates. One feeds each slot of the final format call.
            StringBuilder TeamListSQL = new StringBuilder();
            StringBuilder TeamTJBsql = new StringBuilder();
            // aType chooses one of two filter modes. Any other value leaves all three fragments
            // empty apart from the login filter.
            if (aType.Equals(StringResources.GetString(22585)))
            {

                if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == IntConstants.Get(174708))
                {
                    stringBuilder.Append(StringResources.GetString(837699));
                    char[] separators = new char[IntConstants.Get(174712)];
                    separators[IntConstants.Get(174716)] = (char)IntConstants.Get(174720);
                    // The text is split on a single separator character, and two of the pieces are
                    // parsed as integers. A non-numeric piece makes Convert.ToInt32 throw.
                    string[] _TempStrList = Convert.ToString(aStrDate).Split(separators);
                    int startmonth = Convert.ToInt32(_TempStrList[IntConstants.Get(174724)]);
                    int endmonth = Convert.ToInt32(_TempStrList[IntConstants.Get(174728)]);

                    TeamTJBsql.AppendFormat(StringResources.GetString(837794), startmonth, endmonth);
                    TeamListSQL.AppendFormat(StringResources.GetString(838092), startmonth, endmonth);


                }
                // TeamIDSql starts from a fixed fragment and grows by one escaped team ID for each
                // row returned by the lookup keyed on DBDate.
                TeamIDSql = StringResources.GetString(838386);

                // This lookup goes through DbHelperSQL.GetDataTable with this instance rather than
                // through the web helper used by the later statements.
                DataTable TeamIDSqlds = DbHelperSQL.GetDataTable(this, StringResources.GetString(114708), DBDate, DBName);
                if (TeamIDSqlds.Rows.Count > IntConstants.Get(174732))
                {
                   
                    for (int j = IntConstants.Get(174736); j < TeamIDSqlds.Rows.Count; j += IntConstants.Get(174740))

                    {
                        // Each team ID read from the lookup row is escaped before it is
                        // concatenated, because it ends up inside a quoted literal.
                        TeamIDSql = string.Concat(TeamIDSql, StringResources.GetString(838391), SqlText(Convert.ToString(TeamIDSqlds.Rows[j][StringResources.GetString(838430)])), StringResources.GetString(838451));

                    }

                  
                }
            }
            else if (aType.Equals(StringResources.GetString(22588)))
            {

                // The team filter is added to both builders with the same template and the escaped
                // teamid.
                if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(174744))
                {
                    TeamTJBsql.AppendFormat(StringResources.GetString(838460), SqlText(teamid));
                    TeamListSQL.AppendFormat(StringResources.GetString(838460), SqlText(teamid));

                }
                // The range form uses both dates, and the single-date form uses only aStrDate.
                // Both values are escaped before formatting.
                if ((string.IsNullOrEmpty(aStrDate) ? IntConstants.Get(174752) : ((string.IsNullOrEmpty(aEndDate) ? 1 : 0) == IntConstants.Get(174748) ? 1 : 0)) != 0)
                {
                    TeamTJBsql.AppendFormat(StringResources.GetString(838541), SqlText(aStrDate), SqlText(aEndDate));
                    TeamListSQL.AppendFormat(StringResources.GetString(838541), SqlText(aStrDate), SqlText(aEndDate));

                }
                else if ((string.IsNullOrEmpty(aStrDate) ? 1 : 0) == IntConstants.Get(174756))
                {
                    TeamTJBsql.AppendFormat(StringResources.GetString(838697), SqlText(aStrDate));
                    TeamListSQL.AppendFormat(StringResources.GetString(838697), SqlText(aStrDate));

                }
            }

            // The slots are filled with StringBuilder objects. String.Format calls ToString on
            // each one, so the builders' current text is what ends up in the template.
            object[] formatArgs = new object[IntConstants.Get(174760)];
            formatArgs[IntConstants.Get(174764)] = TeamTJBsql;
            formatArgs[IntConstants.Get(174768)] = TeamListSQL;
            formatArgs[IntConstants.Get(174772)] = stringBuilder;
            formatArgs[IntConstants.Get(174776)] = TeamIDSql;
            string _vSql = String.Format(StringResources.GetString(2568273), formatArgs);

            // Convert.ToString turns a null scalar into an empty string, so the comparison below
            // does not throw when no value comes back.
            string pageOrder = Convert.ToString(DbHelperSQL.GetSingle(DtHelper.GetWebSQLHelper(DBName), StringResources.GetString(846052)));
            if (pageOrder.Equals(StringResources.GetString(22588)))
            {
                StringBuilder updateSql = new StringBuilder();
                updateSql.Append(StringResources.GetString(846194));
                // This update runs only when the stored setting matches the same value that
                // selects the second aType mode.
                DbHelperSQL.ExecuteSql(DtHelper.GetWebSQLHelper(DBName), Convert.ToString(updateSql));
            }

            // The fragments form one batch, executed as a single statement before the composed
            // query.
            StringBuilder @for = new StringBuilder();
            @for.Append(StringResources.GetString(846271));
            @for.Append(StringResources.GetString(717375));
            @for.Append(StringResources.GetString(754868));
            @for.Append(StringResources.GetString(846354));
            @for.Append(StringResources.GetString(846411));
            @for.Append(StringResources.GetString(846464));
            @for.Append(StringResources.GetString(846529));
            @for.Append(StringResources.GetString(846594));
            @for.Append(StringResources.GetString(846655));
            @for.Append(StringResources.GetString(846718));
            @for.Append(StringResources.GetString(846777));
            @for.Append(StringResources.GetString(846834));
            @for.Append(StringResources.GetString(846899));
            @for.Append(StringResources.GetString(846964));
            @for.Append(StringResources.GetString(847027));
            @for.Append(StringResources.GetString(847078));
            @for.Append(StringResources.GetString(847129));
            @for.Append(StringResources.GetString(847192));
            @for.Append(StringResources.GetString(847251));
            DbHelperSQL.ExecuteSql(DtHelper.GetWebSQLHelper(DBName), Convert.ToString(@for));

            // The query's own result is not read here. The count and the page below are read with
            // separate queries.
            string strSql = string.Concat(StringResources.GetString(847304), _vSql);
            DataSet WorkSetY = DtHelper.GetWebSQLHelper(DBName).Query(strSql);

            string ccp = StringResources.GetString(847778);
            DataTable UserSet = DtHelper.GetWebSQLHelper(DBName).Query(ccp).Tables[IntConstants.Get(174792)];
            // recordCount is parsed from the first cell of the count query's result.
            recordCount = Convert.ToInt32(Convert.ToString(UserSet.Rows[IntConstants.Get(174796)][IntConstants.Get(174800)]));
            // Both window bounds are derived from page. For example, with page 20 and pageSize 10
            // the upper bound is 30.
            ccp = string.Format(StringResources.GetString(847875), page + IntConstants.Get(174804), page + pageSize);
            UserSet = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(ccp)).Tables[IntConstants.Get(174808)];
            return UserSet;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a T-SQL quoted literal. Null
            // stays null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
