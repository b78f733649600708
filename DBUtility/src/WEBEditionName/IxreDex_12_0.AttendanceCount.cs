/*
 * Builds one page of a monthly attendance grid for the database named by DBName. Filter fragments
 * come from the employee, month and team arguments, and the month text also yields the numbers
 * passed to GetDaysInMonth; that day count then picks the query pieces. The query result goes
 * through GetCrossTable, and the method runs a setup statement (conditionally) and a second
 * statement built with one piece per day. It then walks every row day by day, rewriting cells with
 * help from ifdatecount and tallying counters, and executes one statement per row with a non-empty
 * key column. Finally it reads the row count and the requested page (using GetWorkDay's value) and
 * runs the setup statement again, so these steps must keep this order.
 */
using System;
using System.Data;
using System.Text;
using Holders;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 考勤统计
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            // All filter and branch strings start empty, and an empty string leaves its part of
            // the query unfiltered or uses the default branch.
            DataTable personList = new DataTable();
            DataTable returnDt = new DataTable();
            string workrankWhere = "";
            string xbWhere = "";
            string type = "";
            string middleN = "";
            string monthStr = "";
            string wherePerson = "";
            // The empty test becomes 0 or 1 and is compared with a configured constant, so that
            // constant decides which case adds the employee filter; a null value is replaced by
            // empty text and single quotes are doubled before embedding.
            if ((string.IsNullOrEmpty(employeeid) ? 1 : 0) == IntConstants.Get(200860))
            {
                wherePerson = StringResources.GetString(681904) + ((employeeid ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            // The month filter follows the same flag-versus-constant pattern and also doubles
            // single quotes.
            if ((string.IsNullOrEmpty(month) ? 1 : 0) == IntConstants.Get(200864))
            {
                monthStr = monthStr + StringResources.GetString(681937) + ((month ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(200868))
            {
                // The team filter is appended to wherePerson, so employee and team conditions end
                // up in the same fragment.
                wherePerson = wherePerson + StringResources.GetString(682030) + ((teamid ?? "").Replace("'", "''")) + StringResources.GetString(222094);
            }
            // The month text is split on a single separator character, and the parts at two fixed
            // indices are parsed as integers. A month without that separator or with non-numeric
            // parts makes the indexing or int.Parse throw before any SQL runs.
            string monthText = ObjectTextFormatter.Format(month);
            char[] monthSplitter = new char[IntConstants.Get(200872)];
            monthSplitter[IntConstants.Get(200876)] = (char)IntConstants.Get(200880);
            string[] monthArr = monthText.Split(monthSplitter);
            int monthint = int.Parse(monthArr[IntConstants.Get(200884)]);
            int monthestint = int.Parse(monthArr[IntConstants.Get(200888)]);
            // GetDaysInMonth takes the year first, so monthint is used as the year and monthestint
            // as the month; a month outside the current culture calendar's range throws
            // ArgumentOutOfRangeException.
            int dayCount = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(monthint, monthestint);

            // The day count chooses one of three sets of query pieces and a type string; if it
            // matches none of the three constants, all three stay empty and the empty-type branch
            // is taken later.
            if (dayCount == IntConstants.Get(200892))
            {
                workrankWhere = StringResources.GetString(682194);
                xbWhere = StringResources.GetString(682285);
                type = StringResources.GetString(682400);
            }
            else if (dayCount == IntConstants.Get(200896))
            {
                workrankWhere = StringResources.GetString(682512);
                xbWhere = StringResources.GetString(682561);
                type = StringResources.GetString(682669);
            }
            else if (dayCount == IntConstants.Get(200900))
            {
                workrankWhere = StringResources.GetString(682680);
                xbWhere = StringResources.GetString(682818);
                type = StringResources.GetString(682988);
            }
            DataTable reday = new DataTable();
            // The query is assembled from fixed fragments, with workrankWhere and xbWhere appended
            // at fixed points; both are empty when no day-count branch matched.
            StringBuilder queerys = new StringBuilder();
            queerys.Append(StringResources.GetString(683153));
            queerys.Append(StringResources.GetString(683519));
            queerys.Append(StringResources.GetString(683879));
            queerys.Append(StringResources.GetString(684105));
            queerys.Append(StringResources.GetString(684373) + workrankWhere);
            queerys.Append(StringResources.GetString(684470));
            queerys.Append(StringResources.GetString(684626));
            queerys.Append(StringResources.GetString(684788));
            queerys.Append(StringResources.GetString(684903));
            queerys.Append(StringResources.GetString(685018));
            queerys.Append(StringResources.GetString(685135));
            queerys.Append(StringResources.GetString(685246));
            queerys.Append(StringResources.GetString(685359));
            queerys.Append(StringResources.GetString(685497));
            queerys.Append(StringResources.GetString(685665));
            queerys.Append(StringResources.GetString(685837));
            queerys.Append(StringResources.GetString(686011));
            queerys.Append(StringResources.GetString(686181));
            queerys.Append(StringResources.GetString(686353) + xbWhere);
            // monthStr and wherePerson are substituted as format arguments into the last fragment,
            // so the filters land wherever its placeholders sit.
            StringBuilderFormatAppender.AppendFormat(queerys, StringResources.GetString(686394), monthStr, wherePerson);
            // Only the first table of the result set is used.
            personList = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(queerys)).Tables[IntConstants.Get(200904)];
            // The rest of the method reads and writes returnDt cells by day keys built below. Its
            // columns must therefore use exactly those names, or row[day] throws.
            returnDt = this.GetCrossTable(personList, StringResources.GetString(692524), StringResources.GetString(692545), StringResources.GetString(692554));

            StringBuilder queryBuilder = new StringBuilder();
            string dt_Attt = StringResources.GetString(692565);
            // A probe query's single string result decides whether the setup statement must run
            // first.
            string dt_Att = DtHelper.GetWebSQLHelper(DBName).GetSingleString(dt_Attt, IntConstants.Get(200908));

            // The statement run here is the same one run again after the page has been read, at
            // the end of the method.
            if (dt_Att == StringResources.GetString(22588))
            {
                queryBuilder = new StringBuilder();
                queryBuilder.Append(StringResources.GetString(692705));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
            }
            // The second statement is built from fixed fragments around one appended piece per day
            // number.
            queryBuilder = new StringBuilder();
            queryBuilder.Append(StringResources.GetString(692780));
            queryBuilder.Append(StringResources.GetString(692861));
            queryBuilder.Append(StringResources.GetString(692936));
            queryBuilder.Append(StringResources.GetString(692997));
            // The loop continues while the "iDate greater than dayCount" flag equals a constant,
            // appending iDate between two fixed fragments on each pass. With a start of 1, a step
            // of 1 and 30 days, that is 30 pieces.
            for (int iDate = IntConstants.Get(200924); (iDate > dayCount ? 1 : 0) == IntConstants.Get(200932); iDate += IntConstants.Get(200928))
            {
                queryBuilder.Append(StringResources.GetString(693054) + iDate.ToString() + StringResources.GetString(693061));
            }
            queryBuilder.Append(StringResources.GetString(693098));
            queryBuilder.Append(StringResources.GetString(693157));
            queryBuilder.Append(StringResources.GetString(693214));
            queryBuilder.Append(StringResources.GetString(693267));
            queryBuilder.Append(StringResources.GetString(693326));
            queryBuilder.Append(StringResources.GetString(693383));
            // This statement must complete before the per-row statements run, because they follow
            // it in the same database.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));

            int i = IntConstants.Get(200952);
            // Each row of returnDt is rewritten in place, so the rows later read back reflect the
            // reclassified cells.
            while (i < returnDt.Rows.Count)
            {
                var row = returnDt.Rows[i];
                // cellText gives the trimmed text of a cell in the current row; sqlText also
                // doubles single quotes so the value can sit inside a SQL literal.
                Func<string, string> cellText = name => ObjectTextFormatter.Format(row[name]).Trim();
                Func<string, string> sqlText = name => cellText(name).Replace("'", "''");
                // The counters are reset from constants for every row, so all totals written for a
                // row cover only that row's days.
                double weekend = IntConstants.GetDouble(200956);
                double sick = IntConstants.GetDouble(200964);
                int late = IntConstants.Get(200972);
                int leave = IntConstants.Get(200976);
                int qingjia = IntConstants.Get(200980);
                double dayLength = IntConstants.GetDouble(200984);
                int k = IntConstants.Get(200992);
                // The inner loop walks day numbers k up to dayCount under the same
                // flag-versus-constant test as the column loop above.
                while ((k > dayCount ? 1 : 0) == IntConstants.Get(201184))
                {
                    string day = "";
                    // Day numbers below a constant get a fixed prefix, so the key matches the
                    // column names in returnDt and the date text passed to ifdatecount.
                    if (k < IntConstants.Get(200996))
                    {
                        day = StringResources.GetString(22585) + k.ToString();
                    }
                    else
                    {
                        day = k.ToString();
                    }
                    // ifdatecount returns the matching values for this date joined by a separator;
                    // when that text contains the day key, the day is skipped with its cell
                    // untouched and nothing counted. The test is a substring match on the joined
                    // text, not an item-by-item comparison.
                    if (!this.ifdatecount(month + StringResources.GetString(26802) + day, DBName).Contains(day))
                    {
                        // The current date is formatted with a fixed pattern and split, and one
                        // part is taken as the day value to compare with k.
                        DateTime now = DateTime.Now;
                        string nowText = now.ToString(StringResources.GetString(693666));
                        char[] splitter = new char[IntConstants.Get(201000)];
                        splitter[IntConstants.Get(201004)] = (char)IntConstants.Get(201008);
                        string[] tempArr = nowText.Split(splitter);
                        string todayDay = tempArr[IntConstants.Get(201012)];
                        // For the current year and month, days whose k is below that parsed value
                        // are blanked and not counted. For example, with a parsed value of 15, k =
                        // 3 is cleared and k = 20 goes on to classification.
                        if (now.Year == monthint && now.Month == monthestint && int.Parse(todayDay) > int.Parse(k.ToString()))
                        {
                            row[day] = "";
                        }
                        else if (cellText(day) == StringResources.GetString(22585))
                        {
                            row[day] = StringResources.GetString(693685);
                            dayLength += IntConstants.GetDouble(201016);
                        }
                        else if (cellText(day).Contains(StringResources.GetString(32609)))
                        {
                            string tempPeople = cellText(day);
                            char[] splitter1 = new char[IntConstants.Get(201024)];
                            splitter1[IntConstants.Get(201028)] = (char)IntConstants.Get(201032);
                            string[] pArr = tempPeople.Split(splitter1);
                            string pgHour = pArr[IntConstants.Get(201036)];
                            char[] splitter2 = new char[IntConstants.Get(201040)];
                            splitter2[IntConstants.Get(201044)] = (char)IntConstants.Get(201048);
                            string[] hArr = pgHour.Split(splitter2);
                            string dgHour = hArr[IntConstants.Get(201052)];
                            string xgHour = hArr[IntConstants.Get(201056)];
                            string pzHour = pArr[IntConstants.Get(201060)];
                            char[] splitter3 = new char[IntConstants.Get(201064)];
                            splitter3[IntConstants.Get(201068)] = (char)IntConstants.Get(201072);
                            string[] hArr1 = pzHour.Split(splitter3);
                            string dzHour = hArr1[IntConstants.Get(201076)];
                            string xzHour = hArr1[IntConstants.Get(201080)];

                            // dgHour and dzHour are each matched against four fixed values. Every
                            // combination listed sets a display string and adds to one counter:
                            // weekend, sick, late or dayLength. Any combination not listed leaves
                            // the cell text as it was and counts nothing.
                            if (dgHour == StringResources.GetString(22585))
                            {
                                if (dzHour == StringResources.GetString(22585))
                                {
                                    row[day] = StringResources.GetString(693688);
                                    weekend += IntConstants.GetDouble(201084);
                                }
                                else if (dzHour == StringResources.GetString(22588))
                                {
                                    row[day] = StringResources.GetString(693691);
                                    sick += IntConstants.GetDouble(201092);
                                }
                                else if (dzHour == StringResources.GetString(114708))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201100);
                                }
                                else if (dzHour == StringResources.GetString(114722))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201108);
                                }
                            }
                            else if (dgHour == StringResources.GetString(22588))
                            {
                                if (dzHour == StringResources.GetString(22585))
                                {
                                    row[day] = StringResources.GetString(693696);
                                    late += IntConstants.Get(201116);
                                }
                                else if (dzHour == StringResources.GetString(22588))
                                {
                                    row[day] = StringResources.GetString(693696);
                                    late += IntConstants.Get(201120);
                                }
                                else if (dzHour == StringResources.GetString(114708))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201124);
                                }
                                else if (dzHour == StringResources.GetString(114722))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201132);
                                }
                            }
                            else if (dgHour == StringResources.GetString(114708))
                            {
                                if (dzHour == StringResources.GetString(22585))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201140);
                                }
                                else if (dzHour == StringResources.GetString(22588))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201148);
                                }
                                else if (dzHour == StringResources.GetString(114708))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    dayLength += IntConstants.GetDouble(201156);
                                }
                                else if (dzHour == StringResources.GetString(114722))
                                {
                                    row[day] = StringResources.GetString(693685);
                                    sick += IntConstants.GetDouble(201164);
                                }
                            }
                            else if (dgHour == StringResources.GetString(114722))
                            {
                                // For this dgHour value, dzHour is not consulted; the day always
                                // counts toward sick.
                                row[day] = StringResources.GetString(693685);
                                sick += IntConstants.GetDouble(201172);
                            }
                        }
                    }
                    // The step is a constant, so the number of days visited depends on it together
                    // with the start value and dayCount.
                    k += IntConstants.Get(201180);
                }
                // Only rows with a non-empty value in the key column produce a statement. Rows
                // without one are still rewritten in returnDt but add nothing to the working data.
                if (!(cellText(StringResources.GetString(692524)) == ""))
                {
                    // middleN is built from one, two or three of this row's quote-doubled cells,
                    // depending on the day count. It is declared outside the row loop, and
                    // dayCount is fixed for the whole call, so either every qualifying row sets it
                    // or it stays empty throughout.
                    if (dayCount == IntConstants.Get(201188))
                    {
                        string[] nameParts = new string[IntConstants.Get(201192)];
                        nameParts[IntConstants.Get(201196)] = StringResources.GetString(33373);
                        nameParts[IntConstants.Get(201200)] = sqlText(StringResources.GetString(693701));
                        nameParts[IntConstants.Get(201204)] = StringResources.GetString(64599);
                        nameParts[IntConstants.Get(201208)] = sqlText(StringResources.GetString(693706));
                        nameParts[IntConstants.Get(201212)] = StringResources.GetString(18361);
                        middleN = string.Concat(nameParts);
                    }
                    else if (dayCount == IntConstants.Get(201216))
                    {
                        middleN = StringResources.GetString(33373) + sqlText(StringResources.GetString(693701)) + StringResources.GetString(18361);
                    }
                    else if (dayCount == IntConstants.Get(201220))
                    {
                        string[] nameParts = new string[IntConstants.Get(201224)];
                        nameParts[IntConstants.Get(201228)] = StringResources.GetString(33373);
                        nameParts[IntConstants.Get(201232)] = sqlText(StringResources.GetString(693701));
                        nameParts[IntConstants.Get(201236)] = StringResources.GetString(64599);
                        nameParts[IntConstants.Get(201240)] = sqlText(StringResources.GetString(693706));
                        nameParts[IntConstants.Get(201244)] = StringResources.GetString(64599);
                        nameParts[IntConstants.Get(201248)] = sqlText(StringResources.GetString(693711));
                        nameParts[IntConstants.Get(201252)] = StringResources.GetString(18361);
                        middleN = string.Concat(nameParts);
                    }
                    queryBuilder = new StringBuilder();
                    // The statement prefix depends on whether a day-count branch set type at the
                    // start.
                    if (string.IsNullOrEmpty(type))
                    {
                        queryBuilder.Append(StringResources.GetString(693721));
                    }
                    else
                    {
                        queryBuilder.Append(StringResources.GetString(694181) + type + StringResources.GetString(694505));
                    }

                    // Each block appends two quote-doubled cell values of this row between fixed
                    // separator fragments. Every column name used here must exist in returnDt, or
                    // row[name] throws.
                    string[] item = new string[IntConstants.Get(201256)];
                    item[IntConstants.Get(201260)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201264)] = sqlText(StringResources.GetString(692524));
                    item[IntConstants.Get(201268)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201272)] = sqlText(StringResources.GetString(694645));
                    item[IntConstants.Get(201276)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201280)];
                    item[IntConstants.Get(201284)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201288)] = sqlText(StringResources.GetString(693716));
                    item[IntConstants.Get(201292)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201296)] = sqlText(StringResources.GetString(694670));
                    item[IntConstants.Get(201300)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    queryBuilder.Append(StringResources.GetString(33373) + sqlText(StringResources.GetString(694675)) + StringResources.GetString(28792));

                    item = new string[IntConstants.Get(201304)];
                    item[IntConstants.Get(201308)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201312)] = sqlText(StringResources.GetString(694680));
                    item[IntConstants.Get(201316)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201320)] = sqlText(StringResources.GetString(694685));
                    item[IntConstants.Get(201324)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201328)];
                    item[IntConstants.Get(201332)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201336)] = sqlText(StringResources.GetString(694690));
                    item[IntConstants.Get(201340)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201344)] = sqlText(StringResources.GetString(694695));
                    item[IntConstants.Get(201348)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201352)];
                    item[IntConstants.Get(201356)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201360)] = sqlText(StringResources.GetString(694700));
                    item[IntConstants.Get(201364)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201368)] = sqlText(StringResources.GetString(694705));
                    item[IntConstants.Get(201372)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201376)];
                    item[IntConstants.Get(201380)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201384)] = sqlText(StringResources.GetString(694710));
                    item[IntConstants.Get(201388)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201392)] = sqlText(StringResources.GetString(24340));
                    item[IntConstants.Get(201396)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201400)];
                    item[IntConstants.Get(201404)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201408)] = sqlText(StringResources.GetString(24768));
                    item[IntConstants.Get(201412)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201416)] = sqlText(StringResources.GetString(694715));
                    item[IntConstants.Get(201420)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201424)];
                    item[IntConstants.Get(201428)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201432)] = sqlText(StringResources.GetString(694720));
                    item[IntConstants.Get(201436)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201440)] = sqlText(StringResources.GetString(694725));
                    item[IntConstants.Get(201444)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201448)];
                    item[IntConstants.Get(201452)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201456)] = sqlText(StringResources.GetString(24732));
                    item[IntConstants.Get(201460)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201464)] = sqlText(StringResources.GetString(24520));
                    item[IntConstants.Get(201468)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201472)];
                    item[IntConstants.Get(201476)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201480)] = sqlText(StringResources.GetString(694730));
                    item[IntConstants.Get(201484)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201488)] = sqlText(StringResources.GetString(694735));
                    item[IntConstants.Get(201492)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    // This value uses a different opening and closing fragment from the
                    // surrounding pairs.
                    queryBuilder.Append(StringResources.GetString(694740) + sqlText(StringResources.GetString(694747)) + StringResources.GetString(32659));

                    item = new string[IntConstants.Get(201496)];
                    item[IntConstants.Get(201500)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201504)] = sqlText(StringResources.GetString(24542));
                    item[IntConstants.Get(201508)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201512)] = sqlText(StringResources.GetString(25495));
                    item[IntConstants.Get(201516)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201520)];
                    item[IntConstants.Get(201524)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201528)] = sqlText(StringResources.GetString(694752));
                    item[IntConstants.Get(201532)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201536)] = sqlText(StringResources.GetString(694757));
                    item[IntConstants.Get(201540)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    item = new string[IntConstants.Get(201544)];
                    item[IntConstants.Get(201548)] = StringResources.GetString(33373);
                    item[IntConstants.Get(201552)] = sqlText(StringResources.GetString(694762));
                    item[IntConstants.Get(201556)] = StringResources.GetString(64599);
                    item[IntConstants.Get(201560)] = sqlText(StringResources.GetString(694767));
                    item[IntConstants.Get(201564)] = StringResources.GetString(28792);
                    queryBuilder.Append(string.Concat(item));

                    // The totals follow two more cell values in a fixed order: sick, late,
                    // dayLength, leave, qingjia, weekend. When middleN is non-empty, it is
                    // inserted before the counters with its own connecting fragments.
                    if (string.IsNullOrEmpty(middleN))
                    {
                        string[] totals = new string[IntConstants.Get(201568)];
                        totals[IntConstants.Get(201572)] = StringResources.GetString(33373);
                        totals[IntConstants.Get(201576)] = sqlText(StringResources.GetString(694772));
                        totals[IntConstants.Get(201580)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201584)] = sqlText(StringResources.GetString(694777));
                        totals[IntConstants.Get(201588)] = StringResources.GetString(64599);
                        // The double counters are formatted with the current culture, so a value
                        // such as 1.5 is written as "1,5" under a culture that uses a comma
                        // decimal separator.
                        totals[IntConstants.Get(201592)] = sick.ToString();
                        totals[IntConstants.Get(201596)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201600)] = late.ToString();
                        totals[IntConstants.Get(201604)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201608)] = dayLength.ToString();
                        totals[IntConstants.Get(201612)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201616)] = leave.ToString();
                        totals[IntConstants.Get(201620)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201624)] = qingjia.ToString();
                        totals[IntConstants.Get(201628)] = StringResources.GetString(511381);
                        totals[IntConstants.Get(201632)] = weekend.ToString();
                        totals[IntConstants.Get(201636)] = StringResources.GetString(222094);
                        queryBuilder.Append(string.Concat(totals));
                    }
                    else
                    {
                        string[] totals = new string[IntConstants.Get(201640)];
                        totals[IntConstants.Get(201644)] = StringResources.GetString(33373);
                        totals[IntConstants.Get(201648)] = sqlText(StringResources.GetString(694772));
                        totals[IntConstants.Get(201652)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201656)] = sqlText(StringResources.GetString(694777));
                        totals[IntConstants.Get(201660)] = StringResources.GetString(32659);
                        totals[IntConstants.Get(201664)] = middleN;
                        totals[IntConstants.Get(201668)] = StringResources.GetString(499710);
                        totals[IntConstants.Get(201672)] = sick.ToString();
                        totals[IntConstants.Get(201676)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201680)] = late.ToString();
                        totals[IntConstants.Get(201684)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201688)] = dayLength.ToString();
                        totals[IntConstants.Get(201692)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201696)] = leave.ToString();
                        totals[IntConstants.Get(201700)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201704)] = qingjia.ToString();
                        totals[IntConstants.Get(201708)] = StringResources.GetString(511381);
                        totals[IntConstants.Get(201712)] = weekend.ToString();
                        totals[IntConstants.Get(201716)] = StringResources.GetString(222094);
                        queryBuilder.Append(string.Concat(totals));
                    }
                    // One statement per qualifying row is executed immediately, inside the row
                    // loop.
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
                }
                i += IntConstants.Get(201732);
            }
            // GetWorkDay's result is placed into the paging query as a plain number.
            int dbType = this.GetWorkDay(DBName);
            string bgtw = StringResources.GetString(694782);
            reday = DtHelper.GetWebSQLHelper(DBName).Query(bgtw).Tables[IntConstants.Get(201736)];
            // count receives the full row count before paging, which callers use through the ref
            // parameter.
            count = reday.Rows.Count;
            // The page query embeds pagesize, the GetWorkDay value and page between fixed
            // fragments; all three are integers, so no quoting is needed.
            string[] pageParts = new string[IntConstants.Get(201740)];
            pageParts[IntConstants.Get(201744)] = StringResources.GetString(694887);
            pageParts[IntConstants.Get(201748)] = pagesize.ToString();
            pageParts[IntConstants.Get(201752)] = StringResources.GetString(694916);
            pageParts[IntConstants.Get(201756)] = dbType.ToString();
            pageParts[IntConstants.Get(201760)] = StringResources.GetString(695084);
            pageParts[IntConstants.Get(201764)] = page.ToString();
            pageParts[IntConstants.Get(201768)] = StringResources.GetString(695236);
            bgtw = string.Concat(pageParts);
            reday = DtHelper.GetWebSQLHelper(DBName).Query(bgtw).Tables[IntConstants.Get(201772)];
            queryBuilder = new StringBuilder();
            // This runs the same statement as the conditional setup step, after the page has
            // already been read into reday.
            queryBuilder.Append(StringResources.GetString(692705));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
            return reday;
        }
    }
}
