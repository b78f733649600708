/*
 * Builds a paged per-day summary for one month and returns one page of it. The month text gives
 * the number of days, which picks three SQL fragments and sets how many day fragments and day
 * columns are used. A filtered summary query is turned into a cross table. A statement with one
 * fragment per day is run, and then each cross-table row has its day cells relabelled, its totals
 * counted and one statement run with its values. Last, the total row count is returned through
 * count, one page is read with pagesize, page and GetWorkDay's result, and the statement text
 * first run before the build is run once more.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 考签统计
        /// <summary>
        /// 获取考签统计列表
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            // dBetter holds the raw result of the summary query. data holds its cross-tabulated
            // form, which the row loop reads and edits in place before its values are written out.
            DataTable dBetter = new DataTable();
            DataTable data = new DataTable();
            // ss, dw and zscbm are set only by the day-count branches below. If the month's day
            // count matches none of them, all three stay empty strings and are spliced in as
            // nothing.
            string ss = "";
            string dw = "";
            string zscbm = "";
            // Declared outside the row loop and assigned only in three day-count cases. A month
            // matching none of them keeps the empty string here for every row, which selects the
            // first statement ending at 667.
            string rowCondition = "";
            // tmpWhere1 and tmpTeam are the two filter fragments handed to the format call at 354.
            // Each stays empty unless its input passes the emptiness test below.
            string tmpWhere1 = "";
            string tmpTeam = "";
            // IsNullOrEmpty becomes 1 or 0 and is compared with a constant, so the fragment is
            // added in only one of the two cases. Doubling quotes keeps the value inside its
            // literal, so O'Neil is written as O''Neil.
            if ((string.IsNullOrEmpty(employeeid) ? 1 : 0) == IntConstants.Get(234664))
            {
                tmpTeam = StringResources.GetString(681904) + employeeid.Replace("'", "''") + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(month) ? 1 : 0) == IntConstants.Get(234668))
            {
                // The month value is the only piece of tmpWhere1, placed between two fixed
                // fragments with its quotes doubled.
                tmpWhere1 = tmpWhere1 + StringResources.GetString(681937) + month.Replace("'", "''") + StringResources.GetString(28787);
            }
            // The team fragment is appended after any employee fragment, so tmpTeam can carry both
            // filters at once, with the employee part first.
            if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(234672))
            {
                tmpTeam = tmpTeam + StringResources.GetString(682030) + teamid.Replace("'", "''") + StringResources.GetString(222094);
            }

            // The month text is split on one separator character. The two pieces read are parsed
            // as the year, the first argument of GetDaysInMonth, and the month, matching the later
            // comparison with DateTime.Now.Year and Month. A non-numeric piece makes int.Parse
            // throw FormatException, and too few pieces throw IndexOutOfRangeException.
            string monthText = ObjectTextFormatter.Format(month);
            char[] monthSeparators = new char[IntConstants.Get(234676)];
            monthSeparators[IntConstants.Get(234680)] = (char)IntConstants.Get(234684);
            string[] strDate = monthText.Split(monthSeparators);
            int monthCount = int.Parse(strDate[IntConstants.Get(234688)]);
            int inTime = int.Parse(strDate[IntConstants.Get(234692)]);
            // dateSory is the number of days in that year and month under the current culture's
            // calendar. It chooses the fragments below, bounds both day loops and chooses the row
            // condition shape.
            int dateSory = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(monthCount, inTime);
            // Each of three day counts selects its own three fragments. ss goes into the summary
            // query, dw is appended at its end, and zscbm is used in each row's statement header.
            if (dateSory == IntConstants.Get(234696))
            {
                ss = StringResources.GetString(682194);
                dw = StringResources.GetString(682285);
                zscbm = StringResources.GetString(682400);
            }
            else if (dateSory == IntConstants.Get(234700))
            {
                ss = StringResources.GetString(682512);
                dw = StringResources.GetString(682561);
                zscbm = StringResources.GetString(682669);
            }
            else if (dateSory == IntConstants.Get(234704))
            {
                ss = StringResources.GetString(682680);
                dw = StringResources.GetString(682818);
                zscbm = StringResources.GetString(682988);
            }

            // The summary query is assembled from fixed fragments, with ss and dw spliced in at
            // their fixed positions. The two filter fragments go in last through a format call, so
            // their placeholders belong to that final fragment.
            StringBuilder summarySql = new StringBuilder();
            summarySql.Append(StringResources.GetString(683153));
            summarySql.Append(StringResources.GetString(683519));
            summarySql.Append(StringResources.GetString(683879));
            summarySql.Append(StringResources.GetString(684105));
            summarySql.Append(StringResources.GetString(684373) + ss);
            summarySql.Append(StringResources.GetString(684470));
            summarySql.Append(StringResources.GetString(684626));
            summarySql.Append(StringResources.GetString(684788));
            summarySql.Append(StringResources.GetString(684903));
            summarySql.Append(StringResources.GetString(685018));
            summarySql.Append(StringResources.GetString(685135));
            summarySql.Append(StringResources.GetString(685246));
            summarySql.Append(StringResources.GetString(685359));
            summarySql.Append(StringResources.GetString(685497));
            summarySql.Append(StringResources.GetString(685665));
            summarySql.Append(StringResources.GetString(685837));
            summarySql.Append(StringResources.GetString(686011));
            summarySql.Append(StringResources.GetString(686181));
            summarySql.Append(StringResources.GetString(686353) + dw);
            StringBuilderFormatAppender.AppendFormat(summarySql, StringResources.GetString(686394), tmpWhere1, tmpTeam);
            // The first result table is cross-tabulated by GetCrossTable on three named columns.
            // The row loop indexes the cross table by day column names, and a name it lacks makes
            // the DataRow indexer throw ArgumentException.
            dBetter = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(summarySql)).Tables[IntConstants.Get(234708)];
            data = this.GetCrossTable(dBetter, StringResources.GetString(692524), StringResources.GetString(692545), StringResources.GetString(692554));

            StringBuilder sb = new StringBuilder();
            string tableState = StringResources.GetString(28622);
            string stateSql = StringResources.GetString(692565);
            // A single string is read with the state query. Only when it equals the compared
            // resource does the statement at 365 run, before the per-day statement is built; the
            // same statement text is run again without any check at 733.
            tableState = DtHelper.GetWebSQLHelper(DBName).GetSingleString(stateSql, IntConstants.Get(234712));
            if (tableState == StringResources.GetString(22588))
            {
                sb = new StringBuilder();
                sb.Append(StringResources.GetString(692705));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sb));
            }
            // Starts a fresh builder. A fixed head, then one repeated fragment per day value with
            // the day number inside it, then a fixed tail. The number of repeated fragments
            // therefore follows the month's day count.
            sb = new StringBuilder();
            sb.Append(StringResources.GetString(692780));
            sb.Append(StringResources.GetString(692861));
            sb.Append(StringResources.GetString(692936));
            sb.Append(StringResources.GetString(692997));
            // The loop continues while the 1-or-0 result of day > dateSory equals a constant, so
            // dateSory sets where the day fragments stop.
            for (int day = IntConstants.Get(234728); (day > dateSory ? 1 : 0) == IntConstants.Get(234736); day += IntConstants.Get(234732))
            {
                sb.Append(StringResources.GetString(693054) + day.ToString() + StringResources.GetString(693061));
            }
            sb.Append(StringResources.GetString(693098));
            sb.Append(StringResources.GetString(693157));
            sb.Append(StringResources.GetString(693214));
            sb.Append(StringResources.GetString(693267));
            sb.Append(StringResources.GetString(693326));
            sb.Append(StringResources.GetString(693383));
            // The per-day statement is run once per call, before any cross-table row is processed
            // or written.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sb));

            string settingsSql = StringResources.GetString(693472);
            DataTablePicker.Convert(DtHelper.GetWebSQLHelper(DBName).Query(settingsSql).Tables, IntConstants.Get(234740));

            // Rows are processed one at a time from a starting index until the end of the cross
            // table. A row's results depend only on its own cells and the shared month values.
            int rowIndex = IntConstants.Get(234756);
            while (rowIndex < data.Rows.Count)
            {
                var row = data.Rows[rowIndex];
                // These per-row counters are reset for each row. The three doubles and three of
                // the ints are written into that row's statement at the end, in a fixed order.
                double firstTotal = IntConstants.GetDouble(234760);
                double secondTotal = IntConstants.GetDouble(234768);
                int stateCount = IntConstants.Get(234776);
                int thirdCount = IntConstants.Get(234780);
                int fourthCount = IntConstants.Get(234784);
                double otherTotal = IntConstants.GetDouble(234788);
                int dayNumber = IntConstants.Get(234796);
                // The inner day loop uses the same stopping test as the loop at 373, so each row
                // visits the same day values that got fragments there.
                while ((dayNumber > dateSory ? 1 : 0) == IntConstants.Get(234988))
                {
                    string dayColumn = "";
                    // Day numbers below a threshold get a fixed prefix string, and larger days use
                    // the bare number. For example, day 5 becomes the prefix followed by "5". The
                    // result must match the cross table's column name exactly.
                    if (dayNumber < IntConstants.Get(234800))
                    {
                        dayColumn = StringResources.GetString(22585) + dayNumber.ToString();
                    }
                    else
                    {
                        dayColumn = dayNumber.ToString();
                    }
                    // ifdatecount receives the month text, a separator and the day column. When
                    // its returned text contains the day column, the cell keeps the value the
                    // cross table gave it and no total changes.
                    if (!this.ifdatecount(month + StringResources.GetString(26802) + dayColumn, DBName).Contains(dayColumn))
                    {
                        // Today's day is taken by formatting DateTime.Now with a format string,
                        // splitting on one character and reading one piece, which int.Parse then
                        // reads as a number.
                        DateTime now = DateTime.Now;
                        string today = now.ToString(StringResources.GetString(693666));
                        char[] dateSeparators = new char[IntConstants.Get(234804)];
                        dateSeparators[IntConstants.Get(234808)] = (char)IntConstants.Get(234812);
                        string[] todayParts = today.Split(dateSeparators);
                        string todayDay = todayParts[IntConstants.Get(234816)];
                        // In the year and month being viewed, a day before today is cleared to an
                        // empty string and added to no total. If today is the 10th, day 7 gives 10
                        // > 7 and is cleared, while day 12 falls through to the checks below.
                        // int.Parse(dayNumber.ToString()) is just dayNumber.
                        if (now.Year == monthCount && now.Month == inTime && int.Parse(todayDay) > int.Parse(dayNumber.ToString()))
                        {
                            row[dayColumn] = "";
                        }
                        else if (ObjectTextFormatter.Format(row[dayColumn]).Trim() == StringResources.GetString(22585))
                        {
                            row[dayColumn] = StringResources.GetString(693685);
                            otherTotal += IntConstants.GetDouble(234820);
                        }
                        else if (ObjectTextFormatter.Format(row[dayColumn]).Trim().Contains(StringResources.GetString(32609)))
                        {
                            string cellValue = ObjectTextFormatter.Format(row[dayColumn]).Trim();
                            char[] partSeparators = new char[IntConstants.Get(234828)];
                            partSeparators[IntConstants.Get(234832)] = (char)IntConstants.Get(234836);
                            string[] parts = cellValue.Split(partSeparators);
                            string firstPart = parts[IntConstants.Get(234840)];
                            char[] firstSeparators = new char[IntConstants.Get(234844)];
                            firstSeparators[IntConstants.Get(234848)] = (char)IntConstants.Get(234852);
                            string[] firstValues = firstPart.Split(firstSeparators);
                            string firstState = firstValues[IntConstants.Get(234856)];
                            string secondPart = parts[IntConstants.Get(234864)];
                            char[] secondSeparators = new char[IntConstants.Get(234868)];
                            secondSeparators[IntConstants.Get(234872)] = (char)IntConstants.Get(234876);
                            string[] secondValues = secondPart.Split(secondSeparators);
                            string secondState = secondValues[IntConstants.Get(234880)];
                            // The pair of states picks the new label and which total grows. A
                            // second state not listed under its first state leaves the cell and
                            // every total unchanged.
                            if (firstState == StringResources.GetString(22585))
                            {
                                if (secondState == StringResources.GetString(22585))
                                {
                                    row[dayColumn] = StringResources.GetString(693688);
                                    firstTotal += IntConstants.GetDouble(234888);
                                }
                                else if (secondState == StringResources.GetString(22588))
                                {
                                    row[dayColumn] = StringResources.GetString(693691);
                                    secondTotal += IntConstants.GetDouble(234896);
                                }
                                else if (secondState == StringResources.GetString(114708))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234904);
                                }
                                else if (secondState == StringResources.GetString(114722))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234912);
                                }
                            }
                            else if (firstState == StringResources.GetString(22588))
                            {
                                if (secondState == StringResources.GetString(22585))
                                {
                                    row[dayColumn] = StringResources.GetString(693696);
                                    stateCount += IntConstants.Get(234920);
                                }
                                else if (secondState == StringResources.GetString(22588))
                                {
                                    row[dayColumn] = StringResources.GetString(693696);
                                    stateCount += IntConstants.Get(234924);
                                }
                                else if (secondState == StringResources.GetString(114708))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234928);
                                }
                                else if (secondState == StringResources.GetString(114722))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234936);
                                }
                            }
                            else if (firstState == StringResources.GetString(114708))
                            {
                                if (secondState == StringResources.GetString(22585))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234944);
                                }
                                else if (secondState == StringResources.GetString(22588))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234952);
                                }
                                else if (secondState == StringResources.GetString(114708))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    otherTotal += IntConstants.GetDouble(234960);
                                }
                                else if (secondState == StringResources.GetString(114722))
                                {
                                    row[dayColumn] = StringResources.GetString(693685);
                                    secondTotal += IntConstants.GetDouble(234968);
                                }
                            }
                            else if (firstState == StringResources.GetString(114722))
                            {
                                row[dayColumn] = StringResources.GetString(693685);
                                secondTotal += IntConstants.GetDouble(234976);
                            }
                        }
                    }
                    // Advances to the next day value. Cells already rewritten stay rewritten even
                    // if the row is later skipped.
                    dayNumber += IntConstants.Get(234984);
                }
                // A row whose key column trims to empty builds and runs no statement, though its
                // day cells were already relabelled in the cross table above.
                if (!(ObjectTextFormatter.Format(row[StringResources.GetString(692524)]).Trim() == ""))
                {
                    // The condition shape follows the day count. The three cases read one, two or
                    // three row columns, trimmed, between an opening piece, separators and a
                    // closing piece.
                    if (dateSory == IntConstants.Get(234992))
                    {
                        string[] conditionParts = new string[IntConstants.Get(234996)];
                        conditionParts[IntConstants.Get(235000)] = StringResources.GetString(33373);
                        conditionParts[IntConstants.Get(235004)] = ObjectTextFormatter.Format(row[StringResources.GetString(693701)]).Trim();
                        conditionParts[IntConstants.Get(235008)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235012)] = ObjectTextFormatter.Format(row[StringResources.GetString(693706)]).Trim();
                        conditionParts[IntConstants.Get(235016)] = StringResources.GetString(18361);
                        rowCondition = string.Concat(conditionParts);
                    }
                    else if (dateSory == IntConstants.Get(235020))
                    {
                        rowCondition = StringResources.GetString(33373) + ObjectTextFormatter.Format(row[StringResources.GetString(693701)]).Trim() + StringResources.GetString(18361);
                    }
                    else if (dateSory == IntConstants.Get(235024))
                    {
                        string[] conditionParts = new string[IntConstants.Get(235028)];
                        conditionParts[IntConstants.Get(235032)] = StringResources.GetString(33373);
                        conditionParts[IntConstants.Get(235036)] = ObjectTextFormatter.Format(row[StringResources.GetString(693701)]).Trim();
                        conditionParts[IntConstants.Get(235040)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235044)] = ObjectTextFormatter.Format(row[StringResources.GetString(693706)]).Trim();
                        conditionParts[IntConstants.Get(235048)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235052)] = ObjectTextFormatter.Format(row[StringResources.GetString(693711)]).Trim();
                        conditionParts[IntConstants.Get(235056)] = StringResources.GetString(18361);
                        rowCondition = string.Concat(conditionParts);
                    }
                    // A new builder is used per row. When zscbm is empty, because no day-count
                    // case matched, a fixed header is used; otherwise zscbm is wrapped between two
                    // fixed pieces.
                    sb = new StringBuilder();
                    if (string.IsNullOrEmpty(zscbm))
                    {
                        sb.Append(StringResources.GetString(693721));
                    }
                    else
                    {
                        sb.Append(StringResources.GetString(694181) + zscbm + StringResources.GetString(694505));
                    }

                    // Each pair array joins an opener, a row value, a separator, a second row
                    // value and a closer. The order of these appends sets the order of values in
                    // the statement, so reordering them shifts every later value.
                    string[] pair = new string[IntConstants.Get(235060)];
                    pair[IntConstants.Get(235064)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235068)] = ObjectTextFormatter.Format(row[StringResources.GetString(692524)]).Trim();
                    pair[IntConstants.Get(235072)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235076)] = ObjectTextFormatter.Format(row[StringResources.GetString(694645)]).Trim();
                    pair[IntConstants.Get(235080)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235084)];
                    pair[IntConstants.Get(235088)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235092)] = ObjectTextFormatter.Format(row[StringResources.GetString(693716)]).Trim();
                    pair[IntConstants.Get(235096)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235100)] = ObjectTextFormatter.Format(row[StringResources.GetString(694670)]).Trim();
                    pair[IntConstants.Get(235104)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    // A single value wrapped in the same opener and closer the pairs use. It keeps
                    // its place between the second and third pairs.
                    sb.Append(StringResources.GetString(33373) + ObjectTextFormatter.Format(row[StringResources.GetString(694675)]).Trim() + StringResources.GetString(28792));

                    pair = new string[IntConstants.Get(235108)];
                    pair[IntConstants.Get(235112)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235116)] = ObjectTextFormatter.Format(row[StringResources.GetString(694680)]).Trim();
                    pair[IntConstants.Get(235120)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235124)] = ObjectTextFormatter.Format(row[StringResources.GetString(694685)]).Trim();
                    pair[IntConstants.Get(235128)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235132)];
                    pair[IntConstants.Get(235136)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235140)] = ObjectTextFormatter.Format(row[StringResources.GetString(694690)]).Trim();
                    pair[IntConstants.Get(235144)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235148)] = ObjectTextFormatter.Format(row[StringResources.GetString(694695)]).Trim();
                    pair[IntConstants.Get(235152)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235156)];
                    pair[IntConstants.Get(235160)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235164)] = ObjectTextFormatter.Format(row[StringResources.GetString(694700)]).Trim();
                    pair[IntConstants.Get(235168)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235172)] = ObjectTextFormatter.Format(row[StringResources.GetString(694705)]).Trim();
                    pair[IntConstants.Get(235176)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235180)];
                    pair[IntConstants.Get(235184)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235188)] = ObjectTextFormatter.Format(row[StringResources.GetString(694710)]).Trim();
                    pair[IntConstants.Get(235192)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235196)] = ObjectTextFormatter.Format(row[StringResources.GetString(24340)]).Trim();
                    pair[IntConstants.Get(235200)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235204)];
                    pair[IntConstants.Get(235208)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235212)] = ObjectTextFormatter.Format(row[StringResources.GetString(24768)]).Trim();
                    pair[IntConstants.Get(235216)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235220)] = ObjectTextFormatter.Format(row[StringResources.GetString(694715)]).Trim();
                    pair[IntConstants.Get(235224)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235228)];
                    pair[IntConstants.Get(235232)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235236)] = ObjectTextFormatter.Format(row[StringResources.GetString(694720)]).Trim();
                    pair[IntConstants.Get(235240)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235244)] = ObjectTextFormatter.Format(row[StringResources.GetString(694725)]).Trim();
                    pair[IntConstants.Get(235248)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235252)];
                    pair[IntConstants.Get(235256)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235260)] = ObjectTextFormatter.Format(row[StringResources.GetString(24732)]).Trim();
                    pair[IntConstants.Get(235264)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235268)] = ObjectTextFormatter.Format(row[StringResources.GetString(24520)]).Trim();
                    pair[IntConstants.Get(235272)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235276)];
                    pair[IntConstants.Get(235280)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235284)] = ObjectTextFormatter.Format(row[StringResources.GetString(694730)]).Trim();
                    pair[IntConstants.Get(235288)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235292)] = ObjectTextFormatter.Format(row[StringResources.GetString(694735)]).Trim();
                    pair[IntConstants.Get(235296)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    // This value uses a different opener and closer than the pairs around it, so
                    // its wrapping must not be unified with theirs.
                    sb.Append(StringResources.GetString(694740) + ObjectTextFormatter.Format(row[StringResources.GetString(694747)]).Trim() + StringResources.GetString(32659));

                    pair = new string[IntConstants.Get(235300)];
                    pair[IntConstants.Get(235304)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235308)] = ObjectTextFormatter.Format(row[StringResources.GetString(24542)]).Trim();
                    pair[IntConstants.Get(235312)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235316)] = ObjectTextFormatter.Format(row[StringResources.GetString(25495)]).Trim();
                    pair[IntConstants.Get(235320)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235324)];
                    pair[IntConstants.Get(235328)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235332)] = ObjectTextFormatter.Format(row[StringResources.GetString(694752)]).Trim();
                    pair[IntConstants.Get(235336)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235340)] = ObjectTextFormatter.Format(row[StringResources.GetString(694757)]).Trim();
                    pair[IntConstants.Get(235344)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    pair = new string[IntConstants.Get(235348)];
                    pair[IntConstants.Get(235352)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235356)] = ObjectTextFormatter.Format(row[StringResources.GetString(694762)]).Trim();
                    pair[IntConstants.Get(235360)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235364)] = ObjectTextFormatter.Format(row[StringResources.GetString(694767)]).Trim();
                    pair[IntConstants.Get(235368)] = StringResources.GetString(28792);
                    sb.Append(string.Concat(pair));

                    // Two endings follow. With an empty rowCondition, the two row values are
                    // followed by the totals. Otherwise the condition text is placed between them
                    // and the totals. Totals go in the order secondTotal, stateCount, otherTotal,
                    // thirdCount, fourthCount, then firstTotal after its own separator.
                    if (string.IsNullOrEmpty(rowCondition))
                    {
                        string[] updateParts = new string[IntConstants.Get(235372)];
                        updateParts[IntConstants.Get(235376)] = StringResources.GetString(33373);
                        updateParts[IntConstants.Get(235380)] = ObjectTextFormatter.Format(row[StringResources.GetString(694772)]).Trim();
                        updateParts[IntConstants.Get(235384)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235388)] = ObjectTextFormatter.Format(row[StringResources.GetString(694777)]).Trim();
                        updateParts[IntConstants.Get(235392)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235396)] = secondTotal.ToString();
                        updateParts[IntConstants.Get(235400)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235404)] = stateCount.ToString();
                        updateParts[IntConstants.Get(235408)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235412)] = otherTotal.ToString();
                        updateParts[IntConstants.Get(235416)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235420)] = thirdCount.ToString();
                        updateParts[IntConstants.Get(235424)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235428)] = fourthCount.ToString();
                        updateParts[IntConstants.Get(235432)] = StringResources.GetString(511381);
                        updateParts[IntConstants.Get(235436)] = firstTotal.ToString();
                        updateParts[IntConstants.Get(235440)] = StringResources.GetString(222094);
                        sb.Append(string.Concat(updateParts));
                    }
                    else
                    {
                        string[] updateParts = new string[IntConstants.Get(235444)];
                        updateParts[IntConstants.Get(235448)] = StringResources.GetString(33373);
                        updateParts[IntConstants.Get(235452)] = ObjectTextFormatter.Format(row[StringResources.GetString(694772)]).Trim();
                        updateParts[IntConstants.Get(235456)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235460)] = ObjectTextFormatter.Format(row[StringResources.GetString(694777)]).Trim();
                        updateParts[IntConstants.Get(235464)] = StringResources.GetString(32659);
                        updateParts[IntConstants.Get(235468)] = rowCondition;
                        updateParts[IntConstants.Get(235472)] = StringResources.GetString(499710);
                        updateParts[IntConstants.Get(235476)] = secondTotal.ToString();
                        updateParts[IntConstants.Get(235480)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235484)] = stateCount.ToString();
                        updateParts[IntConstants.Get(235488)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235492)] = otherTotal.ToString();
                        updateParts[IntConstants.Get(235496)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235500)] = thirdCount.ToString();
                        updateParts[IntConstants.Get(235504)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235508)] = fourthCount.ToString();
                        updateParts[IntConstants.Get(235512)] = StringResources.GetString(511381);
                        updateParts[IntConstants.Get(235516)] = firstTotal.ToString();
                        updateParts[IntConstants.Get(235520)] = StringResources.GetString(222094);
                        sb.Append(string.Concat(updateParts));
                    }
                    // One statement is run for each row with a non-empty key, so the number of
                    // executions equals the number of such rows.
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sb));
                }
                rowIndex += IntConstants.Get(235536);
            }

            // GetWorkDay's result is only used as one number inside the paging query below.
            int dtCount = this.GetWorkDay(DBName);
            string resultSql = StringResources.GetString(694782);
            // count receives the row count of the full result before paging, so the caller can
            // derive the page total from it while only one page is returned.
            DataTable y = DtHelper.GetWebSQLHelper(DBName).Query(resultSql).Tables[IntConstants.Get(235540)];
            count = y.Rows.Count;
            // The paging query joins fixed pieces with pagesize, the working-day count and page as
            // plain integers. For example, pagesize 20 and page 3 insert "20" and "3".
            string[] pagingParts = new string[IntConstants.Get(235544)];
            pagingParts[IntConstants.Get(235548)] = StringResources.GetString(694887);
            pagingParts[IntConstants.Get(235552)] = pagesize.ToString();
            pagingParts[IntConstants.Get(235556)] = StringResources.GetString(694916);
            pagingParts[IntConstants.Get(235560)] = dtCount.ToString();
            pagingParts[IntConstants.Get(235564)] = StringResources.GetString(695084);
            pagingParts[IntConstants.Get(235568)] = page.ToString();
            pagingParts[IntConstants.Get(235572)] = StringResources.GetString(695236);
            resultSql = string.Concat(pagingParts);
            y = DtHelper.GetWebSQLHelper(DBName).Query(resultSql).Tables[IntConstants.Get(235576)];
            sb = new StringBuilder();
            // The same statement text as at 365 runs here with no state check, after the page has
            // already been read into y.
            sb.Append(StringResources.GetString(692705));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sb));
            // Only the requested page is returned; the total row count reaches the caller through
            // the ref parameter count.
            return y;
        }
        #endregion
    }
}
