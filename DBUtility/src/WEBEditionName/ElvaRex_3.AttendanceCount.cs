/*
 * Builds a monthly attendance summary for the given month and returns one page of it. A filtered
 * query is passed through GetCrossTable into summary. Each row of summary is then walked day by
 * day: a day cell may be blanked or overwritten with a status mark while per-row counters build
 * up. For each row with a value in the first column name given to GetCrossTable, one command is
 * built and executed, carrying that row's cell values, the extra values for the month length and
 * the counters. A count and a paged result are then read with separate queries before a final
 * command runs.
 */
using System;
using System.Data;
using System.Text;
using Holders;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// count is set through the ref parameter from the unpaged result, and pagesize and page
        /// are only used in the final query. month must parse into a year and a month number, or
        /// the method throws before it queries anything.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            // These strings are built from month, employeeid and teamid before any query runs.
            // selectColumns, insertColumns and dayCondition stay empty unless the day count
            // matches one of the three branches below.
            string selectColumns = "";
            string insertColumns = "";
            string dayCondition = "";
            string extraValues = "";
            string monthFilter = "";
            string employeeFilter = "";
            // The emptiness test is turned into 1 for null or empty and 0 otherwise, then compared
            // with a looked-up constant to decide whether the fragment is added.
            if ((string.IsNullOrEmpty(employeeid) ? 1 : 0) == IntConstants.Get(165040))
            {
                // Single quotes are doubled before the value goes into SQL text, so a value like
                // a'b becomes a''b. The same escaping is used for month and teamid.
                employeeFilter = StringResources.GetString(681904) + employeeid.Replace("'", "''") + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(month) ? 1 : 0) == IntConstants.Get(165044))
            {
                monthFilter = monthFilter + StringResources.GetString(681937) + month.Replace("'", "''") + StringResources.GetString(28787);
            }
            // The team fragment is appended to employeeFilter, so that one string carries both the
            // employee and the team conditions into the format call below.
            if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(165048))
            {
                employeeFilter = employeeFilter + StringResources.GetString(682030) + teamid.Replace("'", "''") + StringResources.GetString(222094);
            }

            // month is split on a single separator character, and two of its parts are read as the
            // year and the month number. int.Parse throws FormatException if either part is not
            // numeric.
            string monthText = ObjectTextFormatter.Format(month);
            char[] monthSeparators = new char[IntConstants.Get(165052)];
            monthSeparators[IntConstants.Get(165056)] = (char)IntConstants.Get(165060);
            string[] monthParts = monthText.Split(monthSeparators);
            int year = int.Parse(monthParts[IntConstants.Get(165064)]);
            int monthNumber = int.Parse(monthParts[IntConstants.Get(165068)]);
            // Calendar.GetDaysInMonth depends on the current culture's calendar and throws
            // ArgumentOutOfRangeException for a month number outside that calendar's range. A
            // February in a leap year gives 29.
            int days = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(year, monthNumber);
            if (days == IntConstants.Get(165072))
            {
                selectColumns = StringResources.GetString(682194);
                insertColumns = StringResources.GetString(682285);
                dayCondition = StringResources.GetString(682400);
            }
            else if (days == IntConstants.Get(165076))
            {
                selectColumns = StringResources.GetString(682512);
                insertColumns = StringResources.GetString(682561);
                dayCondition = StringResources.GetString(682669);
            }
            else if (days == IntConstants.Get(165080))
            {
                selectColumns = StringResources.GetString(682680);
                insertColumns = StringResources.GetString(682818);
                dayCondition = StringResources.GetString(682988);
            }

            // The source query text is built from fixed pieces, with the day-count dependent
            // column lists placed in the middle.
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(683153));
            sql.Append(StringResources.GetString(683519));
            sql.Append(StringResources.GetString(683879));
            sql.Append(StringResources.GetString(684105));
            // selectColumns may be empty here when days matched no branch, and the surrounding
            // text is then joined without it.
            sql.Append(StringResources.GetString(684373) + selectColumns);
            sql.Append(StringResources.GetString(684470));
            sql.Append(StringResources.GetString(2529519));
            sql.Append(StringResources.GetString(684788));
            sql.Append(StringResources.GetString(684903));
            sql.Append(StringResources.GetString(685018));
            sql.Append(StringResources.GetString(685135));
            sql.Append(StringResources.GetString(685246));
            sql.Append(StringResources.GetString(685359));
            sql.Append(StringResources.GetString(685497));
            sql.Append(StringResources.GetString(685665));
            sql.Append(StringResources.GetString(685837));
            sql.Append(StringResources.GetString(686011));
            sql.Append(StringResources.GetString(686181));
            // insertColumns may likewise be empty when days matched no branch.
            sql.Append(StringResources.GetString(686353) + insertColumns);
            // monthFilter is the first argument and employeeFilter the second, so their order here
            // must match the placeholders in the format text.
            StringBuilderFormatAppender.AppendFormat(sql, StringResources.GetString(686394), monthFilter, employeeFilter);
            // Only the table at the looked-up index of the result set is used.
            DataTable source = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql)).Tables[IntConstants.Get(165084)];
            // summary is the table returned by GetCrossTable from source and three column names.
            // All later reads and writes work on its rows and cells.
            DataTable summary = this.GetCrossTable(source, StringResources.GetString(692524), StringResources.GetString(692545), StringResources.GetString(692554));

            StringBuilder command;
            // The single-value lookup decides whether a preparatory command runs. That command
            // comes from the same resource that is executed again unconditionally just before
            // returning.
            string setting = DtHelper.GetWebSQLHelper(DBName).GetSingleString(StringResources.GetString(692565), IntConstants.Get(165088));
            if (setting == StringResources.GetString(22588))
            {
                command = new StringBuilder();
                command.Append(StringResources.GetString(692705));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(command));
            }

            // This command text holds one fragment per day column, so its length grows with days.
            // It is executed once, before any row commands run.
            command = new StringBuilder();
            command.Append(StringResources.GetString(692780));
            command.Append(StringResources.GetString(692861));
            command.Append(StringResources.GetString(692936));
            command.Append(StringResources.GetString(692997));
            // columnDay starts from a looked-up value and the loop goes on while the result of
            // "columnDay > days" equals a constant. Each pass appends one fragment containing the
            // day number.
            for (int columnDay = IntConstants.Get(165104); (columnDay > days ? 1 : 0) == IntConstants.Get(165112); columnDay += IntConstants.Get(165108))
            {
                command.Append(StringResources.GetString(693054) + columnDay.ToString() + StringResources.GetString(693061));
            }
            command.Append(StringResources.GetString(693098));
            command.Append(StringResources.GetString(693157));
            command.Append(StringResources.GetString(693214));
            command.Append(StringResources.GetString(693267));
            command.Append(StringResources.GetString(693326));
            command.Append(StringResources.GetString(693383));
            // This executes before the row loop, so anything the row commands rely on from it
            // already exists when they run.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(command));

            int rowIndex = IntConstants.Get(165132);
            // summary.Rows[rowIndex] is read at each call, not once, so the helpers always see the
            // current row.
            Func<DataRow> currentRow = () => summary.Rows[rowIndex];
            // The cell value is formatted to text and trimmed. A cell of "  x " therefore compares
            // as "x" in the status checks.
            Func<string, string> cellText = columnName => ObjectTextFormatter.Format(currentRow()[columnName]).Trim();
            // cellValue is the text form with single quotes doubled, ready to be placed inside SQL
            // text.
            Func<string, string> cellValue = columnName => cellText(columnName).Replace("'", "''");
            // markDay writes a resource string into the current row's cell. Any later cellText
            // read of that column returns the mark, not the original value.
            Action<string, int> markDay = (columnName, resourceKey) => currentRow()[columnName] = StringResources.GetString(resourceKey);
            // appendPair reads six constants starting at key: the array length at key and five
            // indexes at key+4 through key+20. For example, appendPair(165436, ...) reads 165436,
            // 165440, 165444, 165448, 165452 and 165456, which is why the call sites step their
            // keys by 24.
            Action<int, string, string> appendPair = (key, firstColumn, secondColumn) =>
            {
                string[] values = new string[IntConstants.Get(key)];
                values[IntConstants.Get(key + 4)] = StringResources.GetString(33373);
                values[IntConstants.Get(key + 8)] = cellValue(firstColumn);
                values[IntConstants.Get(key + 12)] = StringResources.GetString(64599);
                values[IntConstants.Get(key + 16)] = cellValue(secondColumn);
                values[IntConstants.Get(key + 20)] = StringResources.GetString(28792);
                command.Append(string.Concat(values));
            };

            // Each row of summary is handled in full (day classification, then the optional
            // command) before rowIndex advances.
            while (rowIndex < summary.Rows.Count)
            {
                // The counters are reset from looked-up constants at the start of each row, so
                // totals never carry over from one employee row to the next.
                double presentDays = IntConstants.GetDouble(165136);
                double halfDays = IntConstants.GetDouble(165144);
                int markedCount = IntConstants.Get(165152);
                int earlyCount = IntConstants.Get(165156);
                int absentCount = IntConstants.Get(165160);
                double otherDays = IntConstants.GetDouble(165164);
                int day = IntConstants.Get(165172);
                while ((day > days ? 1 : 0) == IntConstants.Get(165364))
                {
                    string dayColumn = "";
                    // Days below a looked-up threshold get a resource prefix in front of the
                    // number, and the rest use the bare number. The resulting name must match a
                    // column of summary, or the row indexer throws.
                    if (day < IntConstants.Get(165176))
                    {
                        dayColumn = StringResources.GetString(22585) + day.ToString();
                    }
                    else
                    {
                        dayColumn = day.ToString();
                    }
                    // A day is classified only when the ifdatecount result for this month and day
                    // does not contain dayColumn. Otherwise its cell and the counters are left as
                    // they are.
                    if (!this.ifdatecount(month + StringResources.GetString(26802) + dayColumn, DBName).Contains(dayColumn))
                    {
                        // The current date is formatted with a resource format string and split,
                        // and one part is taken as the current day number.
                        DateTime now = DateTime.Now;
                        string today = now.ToString(StringResources.GetString(693666));
                        char[] dateSeparators = new char[IntConstants.Get(165180)];
                        dateSeparators[IntConstants.Get(165184)] = (char)IntConstants.Get(165188);
                        string[] dateParts = today.Split(dateSeparators);
                        string currentDay = dateParts[IntConstants.Get(165192)];
                        // The cell is cleared only when the queried month is the current month and
                        // the current day is greater than this day. For example, with currentDay
                        // parsing to 10, day 5 is cleared and day 12 is not. No counter changes in
                        // this case.
                        if (now.Year == year && now.Month == monthNumber && int.Parse(currentDay) > int.Parse(day.ToString()))
                        {
                            currentRow()[dayColumn] = "";
                        }
                        else if (cellText(dayColumn) == StringResources.GetString(22585))
                        {
                            markDay(dayColumn, 693685);
                            otherDays += IntConstants.GetDouble(165196);
                        }
                        else if (cellText(dayColumn).Contains(StringResources.GetString(32609)))
                        {
                            string dayValue = cellText(dayColumn);
                            char[] halfSeparators = new char[IntConstants.Get(165204)];
                            halfSeparators[IntConstants.Get(165208)] = (char)IntConstants.Get(165212);
                            // If the separator does not occur, halves has a single element and
                            // reading the afternoon part throws IndexOutOfRangeException.
                            string[] halves = dayValue.Split(halfSeparators);
                            string morningValue = halves[IntConstants.Get(165216)];
                            char[] morningSeparators = new char[IntConstants.Get(165220)];
                            morningSeparators[IntConstants.Get(165224)] = (char)IntConstants.Get(165228);
                            string[] morningParts = morningValue.Split(morningSeparators);
                            string morningStatus = morningParts[IntConstants.Get(165232)];
                            string afternoonValue = halves[IntConstants.Get(165240)];
                            char[] afternoonSeparators = new char[IntConstants.Get(165244)];
                            afternoonSeparators[IntConstants.Get(165248)] = (char)IntConstants.Get(165252);
                            string[] afternoonParts = afternoonValue.Split(afternoonSeparators);
                            string afternoonStatus = afternoonParts[IntConstants.Get(165256)];
                            // The morning status chooses a group, and the afternoon status then
                            // chooses the mark and which counter grows. A pair that matches no
                            // branch leaves the cell and all counters unchanged.
                            if (morningStatus == StringResources.GetString(22585))
                            {
                                if (afternoonStatus == StringResources.GetString(22585))
                                {
                                    markDay(dayColumn, 693688);
                                    presentDays += IntConstants.GetDouble(165264);
                                }
                                else if (afternoonStatus == StringResources.GetString(22588))
                                {
                                    markDay(dayColumn, 693691);
                                    halfDays += IntConstants.GetDouble(165272);
                                }
                                else if (afternoonStatus == StringResources.GetString(114708))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165280);
                                }
                                else if (afternoonStatus == StringResources.GetString(114722))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165288);
                                }
                            }
                            else if (morningStatus == StringResources.GetString(22588))
                            {
                                if (afternoonStatus == StringResources.GetString(22585))
                                {
                                    markDay(dayColumn, 693696);
                                    markedCount += IntConstants.Get(165296);
                                }
                                else if (afternoonStatus == StringResources.GetString(22588))
                                {
                                    markDay(dayColumn, 693696);
                                    markedCount += IntConstants.Get(165300);
                                }
                                else if (afternoonStatus == StringResources.GetString(114708))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165304);
                                }
                                else if (afternoonStatus == StringResources.GetString(114722))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165312);
                                }
                            }
                            else if (morningStatus == StringResources.GetString(114708))
                            {
                                if (afternoonStatus == StringResources.GetString(22585))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165320);
                                }
                                else if (afternoonStatus == StringResources.GetString(22588))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165328);
                                }
                                else if (afternoonStatus == StringResources.GetString(114708))
                                {
                                    markDay(dayColumn, 693685);
                                    otherDays += IntConstants.GetDouble(165336);
                                }
                                else if (afternoonStatus == StringResources.GetString(114722))
                                {
                                    markDay(dayColumn, 693685);
                                    halfDays += IntConstants.GetDouble(165344);
                                }
                            }
                            else if (morningStatus == StringResources.GetString(114722))
                            {
                                markDay(dayColumn, 693685);
                                halfDays += IntConstants.GetDouble(165352);
                            }
                        }
                    }
                    day += IntConstants.Get(165360);
                }

                // Rows with an empty value in the first column name given to GetCrossTable are
                // skipped, so no command runs for them.
                if (!(cellText(StringResources.GetString(692524)) == ""))
                {
                    // The extra-value layout holds two, one or three cell values depending on
                    // which constant days equals. extraValues is declared outside the row loop and
                    // is not reset, so it keeps the last value built.
                    if (days == IntConstants.Get(165368))
                    {
                        string[] extraParts = new string[IntConstants.Get(165372)];
                        extraParts[IntConstants.Get(165376)] = StringResources.GetString(33373);
                        extraParts[IntConstants.Get(165380)] = cellValue(StringResources.GetString(693701));
                        extraParts[IntConstants.Get(165384)] = StringResources.GetString(64599);
                        extraParts[IntConstants.Get(165388)] = cellValue(StringResources.GetString(693706));
                        extraParts[IntConstants.Get(165392)] = StringResources.GetString(18361);
                        extraValues = string.Concat(extraParts);
                    }
                    else if (days == IntConstants.Get(165396))
                    {
                        extraValues = StringResources.GetString(33373) + cellValue(StringResources.GetString(693701)) + StringResources.GetString(18361);
                    }
                    else if (days == IntConstants.Get(165400))
                    {
                        string[] extraParts = new string[IntConstants.Get(165404)];
                        extraParts[IntConstants.Get(165408)] = StringResources.GetString(33373);
                        extraParts[IntConstants.Get(165412)] = cellValue(StringResources.GetString(693701));
                        extraParts[IntConstants.Get(165416)] = StringResources.GetString(64599);
                        extraParts[IntConstants.Get(165420)] = cellValue(StringResources.GetString(693706));
                        extraParts[IntConstants.Get(165424)] = StringResources.GetString(64599);
                        extraParts[IntConstants.Get(165428)] = cellValue(StringResources.GetString(693711));
                        extraParts[IntConstants.Get(165432)] = StringResources.GetString(18361);
                        extraValues = string.Concat(extraParts);
                    }

                    // A fresh builder is used for each row, so the lambdas append into this row's
                    // command only.
                    command = new StringBuilder();
                    if (string.IsNullOrEmpty(dayCondition))
                    {
                        command.Append(StringResources.GetString(693721));
                    }
                    else
                    {
                        command.Append(StringResources.GetString(694181) + dayCondition + StringResources.GetString(694505));
                    }
                    // The order of these appends fixes the order of values in the command text.
                    // Moving one call shifts every value after it into a different position.
                    appendPair(165436, StringResources.GetString(692524), StringResources.GetString(694645));
                    appendPair(165460, StringResources.GetString(693716), StringResources.GetString(694670));
                    // This single value uses the same opening resource as appendPair but a
                    // different closing one.
                    command.Append(StringResources.GetString(33373) + cellValue(StringResources.GetString(694675)) + StringResources.GetString(28792));
                    appendPair(165484, StringResources.GetString(694680), StringResources.GetString(694685));
                    appendPair(165508, StringResources.GetString(694690), StringResources.GetString(694695));
                    appendPair(165532, StringResources.GetString(694700), StringResources.GetString(694705));
                    appendPair(165556, StringResources.GetString(694710), StringResources.GetString(24340));
                    appendPair(165580, StringResources.GetString(24768), StringResources.GetString(694715));
                    appendPair(165604, StringResources.GetString(694720), StringResources.GetString(694725));
                    appendPair(165628, StringResources.GetString(24732), StringResources.GetString(24520));
                    appendPair(165652, StringResources.GetString(694730), StringResources.GetString(694735));
                    // This value is wrapped in its own opening and closing resources instead of
                    // the pair layout.
                    command.Append(StringResources.GetString(694740) + cellValue(StringResources.GetString(694747)) + StringResources.GetString(32659));
                    appendPair(165676, StringResources.GetString(24542), StringResources.GetString(25495));
                    appendPair(165700, StringResources.GetString(694752), StringResources.GetString(694757));
                    appendPair(165724, StringResources.GetString(694762), StringResources.GetString(694767));
                    // The two layouts differ only in that the second puts extraValues, with its
                    // own separators, between the second cell value and the counters.
                    if (string.IsNullOrEmpty(extraValues))
                    {
                        string[] totals = new string[IntConstants.Get(165748)];
                        totals[IntConstants.Get(165752)] = StringResources.GetString(33373);
                        totals[IntConstants.Get(165756)] = cellValue(StringResources.GetString(694772));
                        totals[IntConstants.Get(165760)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165764)] = cellValue(StringResources.GetString(694777));
                        totals[IntConstants.Get(165768)] = StringResources.GetString(64599);
                        // double.ToString() follows the current culture's decimal separator, so a
                        // half-day total of 1.5 can appear as 1,5 in the command text.
                        totals[IntConstants.Get(165772)] = halfDays.ToString();
                        totals[IntConstants.Get(165776)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165780)] = markedCount.ToString();
                        totals[IntConstants.Get(165784)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165788)] = otherDays.ToString();
                        totals[IntConstants.Get(165792)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165796)] = earlyCount.ToString();
                        totals[IntConstants.Get(165800)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165804)] = absentCount.ToString();
                        totals[IntConstants.Get(165808)] = StringResources.GetString(511381);
                        totals[IntConstants.Get(165812)] = presentDays.ToString();
                        totals[IntConstants.Get(165816)] = StringResources.GetString(222094);
                        command.Append(string.Concat(totals));
                    }
                    else
                    {
                        // This layout is used whenever extraValues was built for a matching day
                        // count.
                        string[] totals = new string[IntConstants.Get(165820)];
                        totals[IntConstants.Get(165824)] = StringResources.GetString(33373);
                        totals[IntConstants.Get(165828)] = cellValue(StringResources.GetString(694772));
                        totals[IntConstants.Get(165832)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165836)] = cellValue(StringResources.GetString(694777));
                        totals[IntConstants.Get(165840)] = StringResources.GetString(32659);
                        totals[IntConstants.Get(165844)] = extraValues;
                        totals[IntConstants.Get(165848)] = StringResources.GetString(499710);
                        totals[IntConstants.Get(165852)] = halfDays.ToString();
                        totals[IntConstants.Get(165856)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165860)] = markedCount.ToString();
                        totals[IntConstants.Get(165864)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165868)] = otherDays.ToString();
                        totals[IntConstants.Get(165872)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165876)] = earlyCount.ToString();
                        totals[IntConstants.Get(165880)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(165884)] = absentCount.ToString();
                        totals[IntConstants.Get(165888)] = StringResources.GetString(511381);
                        totals[IntConstants.Get(165892)] = presentDays.ToString();
                        totals[IntConstants.Get(165896)] = StringResources.GetString(222094);
                        command.Append(string.Concat(totals));
                    }
                    // One command is executed per qualifying row. A failure here stops processing,
                    // so later rows are not written.
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(command));
                }
                // The step is a looked-up constant, and the loop ends once rowIndex reaches the
                // row count.
                rowIndex += IntConstants.Get(165912);
            }

            // The value from GetWorkDay is placed into the paging query text as offset.
            int offset = this.GetWorkDay(DBName);
            string query = StringResources.GetString(694782);
            DataTable result = DtHelper.GetWebSQLHelper(DBName).Query(query).Tables[IntConstants.Get(165916)];
            // count is the row count of the unpaged query, so the whole result is read once before
            // paging.
            count = result.Rows.Count;
            // The paging query is assembled from resource text with pagesize, offset and page
            // inserted as plain numbers.
            string[] pageParts = new string[IntConstants.Get(165920)];
            pageParts[IntConstants.Get(165924)] = StringResources.GetString(694887);
            pageParts[IntConstants.Get(165928)] = pagesize.ToString();
            pageParts[IntConstants.Get(165932)] = StringResources.GetString(694916);
            pageParts[IntConstants.Get(165936)] = offset.ToString();
            pageParts[IntConstants.Get(165940)] = StringResources.GetString(695084);
            pageParts[IntConstants.Get(165944)] = page.ToString();
            pageParts[IntConstants.Get(165948)] = StringResources.GetString(695236);
            query = string.Concat(pageParts);
            result = DtHelper.GetWebSQLHelper(DBName).Query(query).Tables[IntConstants.Get(165952)];
            command = new StringBuilder();
            command.Append(StringResources.GetString(692705));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(command));
            return result;
        }
    }
}
