/*
 * Completes WebEditionQueryProvider with the overrides it lacks and the private helpers its other
 * pieces call. Most overrides create a new sibling-edition object per call and return its result,
 * passing ref totals straight through. GetKaoQianCountList reads rows for a month and reshapes
 * them with GetCrossTable, then runs a statement built with one piece per day. It rewrites each
 * row's day cells while counting them, executes one insert per row, then counts and pages a final
 * query before a closing statement. ImportPeriodPromotionData turns each source row into a header
 * insert plus four child inserts sharing one new policy id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;
using System.Linq;
using Holders;
using System.Text;
using DBUtility;
using System.Collections;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dapper;
using System.IO;
using System.Globalization;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it, or is written here after it
    /// where it calls this edition's own helpers (GetWorkDay, ifdatecount, GetNewBillCode).
    /// After them: AddPtypeGroupSet on this edition's own table, and the helpers the
    /// edition's own pieces call.
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            // A new PunchListQuery is created on each call and nothing is kept between calls.
            // count is passed by ref, so whatever total the callee sets is what the caller sees.
            return new PunchListQuery().GetBelratorBtypeTable(model, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            // staDate, endDate, btypeids and LoginId go through unchanged and in the same order,
            // and the bool returned is the callee's own.
            return new ElvaRex_3().ImportCMPeriodPromotionData(staDate, endDate, btypeids, LoginId, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            return new PunchListQuery().GetBelratorCarLoadBillIndex(clbi, page, pageSize, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCollectionAccount(string TypeID, string DBName)
        {
            return new PunchListQuery().GetCollectionAccount(TypeID, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetExpenseSubject(string TypeID, string DBName)
        {
            return new PunchListQuery().GetExpenseSubject(TypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetAccountListData(string beginDate, string endDate, string userID, string ktypeID, ref DataTable dtSum, ref int total, int page, int pageSize, string DBName)
        {
            // Both dtSum and total are ref, so the callee can replace the summary table and set
            // the row total. page and pageSize go through with no range check here.
            return new IxreDex_12_0().GetAccountListData(beginDate, endDate, userID, ktypeID, ref dtSum, ref total, page, pageSize, DBName);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetCheckTableListData(string Date, string userID, string ktypeID, string DBName)
        {
            return new ERPA8Top_98_3().GetCheckTableListData(Date, userID, ktypeID, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            return new PunchListQuery().GetBelratorUser(page, pagesize, ref count, type, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            return new PunchListQuery().GetData(page, pagesize, ref count, loginid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return new PunchListQuery().DelJurisdiction(num, rightid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            return new PunchListQuery().DelCallPlanning(billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            return new PunchListQuery().GetCallPlanningDetailList(page, pagesize, ref count, billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return new PunchListQuery().DelCallPlanningCustomer(billid, customerid, num, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            // sort is ref: the value the callee writes back is the one the caller receives.
            return new PunchListQuery().GetEmBaiCusPlanById(billid, ref sort, DBName);
        }

        // GetKaoQianCountList: as IxreDex_12_0.AttendanceCount.cs
        /// <summary>
        /// 考勤统计
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            // personList holds the rows from the first query, and returnDt is the reshaped table
            // the row loop walks. Both are replaced before they are read, so their initial empty
            // tables are never used.
            DataTable personList = new DataTable();
            DataTable returnDt = new DataTable();
            string workrankWhere = "";
            string xbWhere = "";
            string type = "";
            string middleN = "";
            string monthStr = "";
            string wherePerson = "";
            // Each filter is added when the 0/1 emptiness flag of its argument equals the
            // looked-up constant. The value is null-coalesced and its single quotes are doubled
            // before it goes between its two texts. wherePerson collects the employee and team
            // filters; monthStr collects the month filter.
            if ((string.IsNullOrEmpty(employeeid) ? 1 : 0) == IntConstants.Get(200860))
            {
                wherePerson = StringResources.GetString(681904) + ((employeeid ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(month) ? 1 : 0) == IntConstants.Get(200864))
            {
                monthStr = monthStr + StringResources.GetString(681937) + ((month ?? "").Replace("'", "''")) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(200868))
            {
                wherePerson = wherePerson + StringResources.GetString(682030) + ((teamid ?? "").Replace("'", "''")) + StringResources.GetString(222094);
            }
            // month is turned into text and split on a single character whose code comes from
            // IntConstants. The two parts read below depend on that split.
            string monthText = ObjectTextFormatter.Format(month);
            char[] monthSplitter = new char[IntConstants.Get(200872)];
            monthSplitter[IntConstants.Get(200876)] = (char)IntConstants.Get(200880);
            string[] monthArr = monthText.Split(monthSplitter);
            // int.Parse throws FormatException on a non-numeric part. A month that splits into
            // fewer parts than the looked-up indexes need throws IndexOutOfRangeException, so a
            // malformed month stops the method here.
            int monthint = int.Parse(monthArr[IntConstants.Get(200884)]);
            int monthestint = int.Parse(monthArr[IntConstants.Get(200888)]);
            // GetDaysInMonth takes (year, month), so monthint is the year and monthestint the
            // month; the same pairing is checked against DateTime.Now further down. For example,
            // parts for a leap year and month 2 give dayCount 29 under a Gregorian current
            // calendar.
            int dayCount = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(monthint, monthestint);

            // dayCount is matched against three looked-up values, and the three texts set in each
            // branch feed the first query and the insert head. When none matches, all three stay
            // empty, and the insert then uses the fixed head chosen for an empty type.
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
            StringBuilder queerys = new StringBuilder();
            // The first query is assembled from fixed pieces, with workrankWhere and xbWhere
            // appended mid-way. The last piece is a format text whose two slots take monthStr and
            // wherePerson, so the caller's filters enter only through those slots.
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
            StringBuilderFormatAppender.AppendFormat(queerys, StringResources.GetString(686394), monthStr, wherePerson);
            personList = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(queerys)).Tables[IntConstants.Get(200904)];
            // GetCrossTable receives personList and three column names. The first of those names,
            // 692524, is also the column checked at the end of each row below, so the names here
            // and in the loop must agree.
            returnDt = this.GetCrossTable(personList, StringResources.GetString(692524), StringResources.GetString(692545), StringResources.GetString(692554));

            StringBuilder queryBuilder = new StringBuilder();
            string dt_Attt = StringResources.GetString(692565);
            // GetSingleString runs a check query. When its answer equals the 22588 text, statement
            // 692705 is executed before anything else is run, and the method runs that same
            // statement again just before returning.
            string dt_Att = DtHelper.GetWebSQLHelper(DBName).GetSingleString(dt_Attt, IntConstants.Get(200908));

            if (dt_Att == StringResources.GetString(22588))
            {
                queryBuilder = new StringBuilder();
                queryBuilder.Append(StringResources.GetString(692705));
                DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
            }
            queryBuilder = new StringBuilder();
            queryBuilder.Append(StringResources.GetString(692780));
            queryBuilder.Append(StringResources.GetString(692861));
            queryBuilder.Append(StringResources.GetString(692936));
            queryBuilder.Append(StringResources.GetString(692997));
            // Appends one piece per day number, starting at the start constant and stepping by the
            // step constant. It continues while the 0/1 result of iDate > dayCount equals the loop
            // constant, so the statement executed below gets one day piece per iteration and its
            // length follows dayCount.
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
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));

            // Walks every row of returnDt. The counters are declared inside the loop, so each row
            // starts its own totals from the looked-up initial values instead of carrying the
            // previous row's.
            int i = IntConstants.Get(200952);
            while (i < returnDt.Rows.Count)
            {
                var row = returnDt.Rows[i];
                // cellText reads a column of the current row, formats it and trims it; sqlText
                // also doubles single quotes for splicing. Both capture row, which is a fresh
                // variable on each pass, so they always read the row being handled.
                Func<string, string> cellText = name => ObjectTextFormatter.Format(row[name]).Trim();
                Func<string, string> sqlText = name => cellText(name).Replace("'", "''");
                double weekend = IntConstants.GetDouble(200956);
                double sick = IntConstants.GetDouble(200964);
                int late = IntConstants.Get(200972);
                int leave = IntConstants.Get(200976);
                int qingjia = IntConstants.Get(200980);
                double dayLength = IntConstants.GetDouble(200984);
                int k = IntConstants.Get(200992);
                while ((k > dayCount ? 1 : 0) == IntConstants.Get(201184))
                {
                    string day = "";
                    // Day numbers below the looked-up bound get the 22585 text in front, and the
                    // others are used bare. The result serves both as the column name read from
                    // the row and as the day text passed to ifdatecount.
                    if (k < IntConstants.Get(200996))
                    {
                        day = StringResources.GetString(22585) + k.ToString();
                    }
                    else
                    {
                        day = k.ToString();
                    }
                    // ifdatecount receives month, a separator and the day. The cell is rewritten
                    // and counted only when the returned text does not contain the day text;
                    // otherwise it is left as read.
                    if (!this.ifdatecount(month + StringResources.GetString(26802) + day, DBName).Contains(day))
                    {
                        // Today's day is taken by formatting DateTime.Now and splitting on a
                        // looked-up character. When the handled year and month are the current
                        // ones and today's day is greater than k, the cell is blanked and nothing
                        // is counted.
                        DateTime now = DateTime.Now;
                        string nowText = now.ToString(StringResources.GetString(693666));
                        char[] splitter = new char[IntConstants.Get(201000)];
                        splitter[IntConstants.Get(201004)] = (char)IntConstants.Get(201008);
                        string[] tempArr = nowText.Split(splitter);
                        string todayDay = tempArr[IntConstants.Get(201012)];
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
                            // The cell is split into two parts, and each part is split again into
                            // two; dgHour and dzHour are the parts compared below. If any split
                            // yields fewer parts than its looked-up index needs,
                            // IndexOutOfRangeException is thrown.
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

                            // dgHour and dzHour are each compared with the same four texts (22585,
                            // 22588, 114708, 114722), and the pair decides the mark written to the
                            // cell and which counter grows. When dgHour is the 114722 text, dzHour
                            // is not consulted. Any pair outside these cases keeps the cell as
                            // read and changes no counter.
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
                                // With dgHour equal to the 22588 text, the first two dzHour values
                                // both write the 693696 mark and add to late; they differ only in
                                // the looked-up amount added.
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
                                // With dgHour equal to the 114708 text, every dzHour case writes
                                // the 693685 mark. The 114722 case is the exception in what it
                                // counts: it adds to sick instead of dayLength.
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
                                row[day] = StringResources.GetString(693685);
                                sick += IntConstants.GetDouble(201172);
                            }
                        }
                    }
                    k += IntConstants.Get(201180);
                }
                // Only rows whose 692524 column has text produce an insert. A row with that column
                // empty still had its day cells rewritten above but writes nothing.
                if (!(cellText(StringResources.GetString(692524)) == ""))
                {
                    // middleN joins one, two or three quoted column values with the 64599 text,
                    // depending on dayCount. dayCount is the same for every row, so either every
                    // row sets middleN or all leave it empty, which fixes the totals form used at
                    // the end of each insert.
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
                    // An empty type, which means dayCount matched none of the three values, takes
                    // the fixed head. Otherwise type is placed between two texts to form the head.
                    if (string.IsNullOrEmpty(type))
                    {
                        queryBuilder.Append(StringResources.GetString(693721));
                    }
                    else
                    {
                        queryBuilder.Append(StringResources.GetString(694181) + type + StringResources.GetString(694505));
                    }

                    // Each item array is filled at looked-up positions with the 33373 text, two
                    // quoted column values of the current row, the 64599 text and the 28792 text,
                    // and then concatenated. The array size and the indexes both come from
                    // IntConstants, so they must agree or IndexOutOfRangeException is thrown.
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

                    // This column value is spliced alone, wrapped by the 694740 and 32659 texts,
                    // instead of following the two-value pattern of the blocks around it.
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

                    // The counters are written with ToString, which for the double counters uses
                    // the current culture's number format. When middleN is set, the totals array
                    // also gets middleN together with the 32659 and 499710 texts; otherwise it has
                    // no slot for it.
                    if (string.IsNullOrEmpty(middleN))
                    {
                        string[] totals = new string[IntConstants.Get(201568)];
                        totals[IntConstants.Get(201572)] = StringResources.GetString(33373);
                        totals[IntConstants.Get(201576)] = sqlText(StringResources.GetString(694772));
                        totals[IntConstants.Get(201580)] = StringResources.GetString(64599);
                        totals[IntConstants.Get(201584)] = sqlText(StringResources.GetString(694777));
                        totals[IntConstants.Get(201588)] = StringResources.GetString(64599);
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
                    // One statement is executed per row with text in the 692524 column, so rows
                    // are written one call at a time rather than in a batch.
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
                }
                i += IntConstants.Get(201732);
            }
            // GetWorkDay's number is spliced into the page query together with pagesize and page.
            // Both reads below use the SQL helper for the same DBName as every step above.
            int dbType = this.GetWorkDay(DBName);
            string bgtw = StringResources.GetString(694782);
            // The 694782 query is run once only to put its row count into count. The page query is
            // then built from pageParts, and its table replaces reday as the result.
            reday = DtHelper.GetWebSQLHelper(DBName).Query(bgtw).Tables[IntConstants.Get(201736)];
            count = reday.Rows.Count;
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
            // The statement run after the check near the start is executed again here, after the
            // page has been read. The returned table was already loaded, so this statement does
            // not change it.
            queryBuilder.Append(StringResources.GetString(692705));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(queryBuilder));
            return reday;
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            return new PunchListQuery().GetExcelData(loginId, cusname, nub, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return new IxreDex_12_0().DelSimpleCallPlanning(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanningDetailList(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetNewSimpleCallPlanningList(billid, DBName);
        }

        // ImportPeriodPromotionData: as ElvaRex_3.ImportPeriodPromotion.cs
         public override bool ImportPeriodPromotionData(string billCode,string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // The source query takes endDate1 in slot {0} and staDate in slot {1}. Its rows drive
            // everything below, one promotion per row.
            string sqlTop98 = string.Format(StringResources.GetString(2541279), endDate1, staDate);
            DataTable dtTop98 = DtHelper.GetWebSQLHelper(DBName).Query(sqlTop98).Tables[0];
            string sv1 = string.Empty;
            string sv2 = string.Empty;
            string sv3 = string.Empty;
            string sv4 = string.Empty;
            string sv5 = string.Empty;
            string sv6 = string.Empty;
            // With no source rows, nothing is written and false is returned. With any rows, the
            // method returns true once the loop ends, whatever the insert counts were.
            if (dtTop98.Rows.Count > 0)
            {
                for (int k = 0; k < dtTop98.Rows.Count; k += IntConstants.Get(168708))
                {
                    // Each row gets a fresh bill code from GetNewBillCode, which replaces the
                    // billCode argument, and a new id sv5 from NewPolicyId. sv5 is the key given
                    // to all four child inserts, so the header and its children share it.
                    billCode=GetNewBillCode(DBName);
                    sv5=NewPolicyId();
                    // Both date columns are parsed with Convert.ToDateTime, which follows the
                    // current culture and throws FormatException on text it cannot read. They are
                    // then written back in the 115449 format.
                    DateTime date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766158)].ToString());
                    sv2 = date.ToString(StringResources.GetString(115449));
                    date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766177)].ToString());
                    sv3 = date.ToString(StringResources.GetString(115449));
                    sv4 = StringResources.GetString(766192);
                    string prefix = StringResources.GetString(766233);
                    string status = dtTop98.Rows[k][StringResources.GetString(358857)].ToString();
                    date = Convert.ToDateTime(dtTop98.Rows[k][StringResources.GetString(766238)].ToString());
                    // sv6 joins the 766233 text, the row's 358857 column and its 766238 date in
                    // the 139370 format.
                    sv6 = prefix + status + date.ToString(StringResources.GetString(139370));
                    // The header format text receives fourteen values for slots {0} to {13}; a
                    // slot beyond {13} throws FormatException. billCode contributes only the part
                    // at a looked-up index after splitting on a looked-up character. The
                    // DateTime.Now text has the 18625 text replaced by the 26802 text.
                    sv1 = string.Format(StringResources.GetString(766257), new object[]
                    {
                        sv5,
                        billCode.Split(new char[] { (char)IntConstants.Get(168612) })[IntConstants.Get(168616)],
                        sv6,
                        LoginId,
                        DateTime.Now.ToString().Replace(StringResources.GetString(18625), StringResources.GetString(26802)),
                        sv2,
                        sv3,
                        IntConstants.Get(168644),
                        sv4,
                        StringResources.GetString(767659),
                        StringResources.GetString(767676),
                        IntConstants.Get(168664),
                        StringResources.GetString(767693),
                        DateTime.Now
                    });
                    // A second statement part is appended with sv5 and today's short date, so one
                    // ExecuteSql call carries both parts. inserted is the count that call reports.
                    sv1 = string.Concat(new string[] { sv1, StringResources.GetString(767710), sv5, StringResources.GetString(64599), DateTime.Now.ToShortDateString(), StringResources.GetString(767852) });
                    int inserted = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sv1);
                    string conditionId = dtTop98.Rows[k][StringResources.GetString(31146)].ToString();
                    string conditionType = dtTop98.Rows[k][StringResources.GetString(767861)].ToString();
                    string conditionOption = dtTop98.Rows[k][StringResources.GetString(767886)].ToString();
                    string storeId = dtTop98.Rows[k][StringResources.GetString(767899)].ToString();
                    string itemId = dtTop98.Rows[k][StringResources.GetString(767914)].ToString();
                    string saleId = dtTop98.Rows[k][StringResources.GetString(359889)].ToString();
                    // The four child inserts run only when the header call reported rows. Their
                    // results com1 to com4 are not read, so a child insert that adds nothing does
                    // not change the return value.
                    if (inserted > 0)
                    {
                        int com1 = InsertConditions(sv5, conditionId, conditionType, DBName, conditionOption);
                        int com2 = InsertStores(sv5, storeId, DBName);
                        int com3 = InsertItems(sv5, itemId, DBName);
                        int com4 = InsertSales(sv5, saleId, DBName);
                    }
                }
                return true;
            }
            return false;                       
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName)
        {
            // data goes through as given, and Total is ref so the callee's row total reaches the
            // caller.
            return new ElvaRex_3().GetNoLngLatBillList(data, ref Total, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            return new PunchListQuery().SaveStockSituationData(PtypeID, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// INTE_PTYPEGROUPSET (TYPEID, PTYPECODE), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // The not-exists guard makes a repeated pair a no-op, so running the same call twice
            // adds no duplicate row. The two values are passed to EditionExecuteEach separately
            // from the text, which refers to them only as @Group and @Item.
            return EditionExecuteEach(DBName, "insert into INTE_PTYPEGROUPSET(TYPEID, PTYPECODE) select @Group, @Item"
                + " where not exists(select 1 from INTE_PTYPEGROUPSET where TYPEID=@Group and PTYPECODE=@Item)", ptypeid, commodityBtypeid);
        }

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private string _GetStockDeptIDinAccessCondition(string DBName)
        {
            // DBName is not read; the text returned is whatever NotInRepository.Value gives for
            // this member's key. The same holds for the value-returning helpers below with their
            // own keys.
            return NotInRepository.Value<string>("WebEditionQueryProvider._GetStockDeptIDinAccessCondition");
        }

        private string GetBtypeSummaryCommonWhere(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string billGroupName, ref string carTypeName, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetBtypeSummaryCommonWhere");
        }

        private string GetCPSStr(DataTable row)
        {
            // Every call ends in the exception that NotInRepository.Rule returns, thrown here.
            throw NotInRepository.Rule("WebEditionQueryProvider.GetCPSStr");
        }

        private string GetConnectionString(string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetConnectionString");
        }

        private string GetImgUrl(string realUrl, string key, string imageDB, string syncHelpSql, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetImgUrl");
        }

        private string GetInstanceByDBName(string info)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetInstanceByDBName");
        }

        private bool ifworkday(string connection, string DBName)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.ifworkday");
        }

        private DataTable GetPunchCategoryTable(string kind, string date, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetPunchCategoryTable");
        }

        private string GetRoleSQLWhere(string roleId, string alias, string editionName)
        {
            // Every call throws the exception built by NotInRepository.Rule. GetSearchMapPointBody
            // calls this while building its where text, so that exception propagates out of it.
            throw NotInRepository.Rule("WebEditionQueryProvider.GetRoleSQLWhere");
        }

        private string GetTableNameByBtype(string type, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetTableNameByBtype");
        }

        private string GetWebIDSql(string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetWebIDSql");
        }

        private DataTable GetWebRightInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Total is never assigned here, so the caller's value stays as it was. The table comes
            // from NotInRepository.Value, as it does for the five helpers after this one.
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetWebRightInfo");
        }

        private DataTable GetJobRightInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetJobRightInfo");
        }

        private DataTable GetUpgradeInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetUpgradeInfo");
        }

        private DataTable GetSqlJobInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetSqlJobInfo");
        }

        private DataTable GetNoticeInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetNoticeInfo");
        }

        private DataTable GetMobileSmsLog(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetMobileSmsLog");
        }

        /// <summary>
        /// The fragment with its parameter (@name for each name given, else every @parameter) set
        /// to value when value is a whole number; "" (no condition) otherwise. Only a parsed
        /// number goes into the SQL text.
        /// </summary>
        private string GetInteger(string fragment, string value, params string[] names)
        {
            long number;
            // value is trimmed first, so " 42 " parses to 42. Null, empty, decimal text such as
            // "4.5", or a number beyond long's range all fail TryParse and give "".
            if (!long.TryParse((value ?? "").Trim(), out number)) return "";
            // Invariant culture gives plain digits with an optional leading minus whatever the
            // thread culture, so -7 becomes "-7".
            string text = number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // With no names, every @word in the fragment is replaced: " and Qty > @n and Price <
            // @p" with 42 becomes " and Qty > 42 and Price < 42".
            if (names == null || names.Length == 0)
                return System.Text.RegularExpressions.Regex.Replace(fragment, @"@\w+", text);
            // With names, each name is escaped for the regex and matched up to a word boundary, so
            // the name "n" replaces @n but not @num.
            foreach (string name in names)
                fragment = System.Text.RegularExpressions.Regex.Replace(fragment, "@" + System.Text.RegularExpressions.Regex.Escape(name) + @"\b", text);
            return fragment;
        }

        /// <summary>
        /// Each get fetches from NotInRepository.Text by this member's key, so the text depends
        /// only on that key; the same holds for every text property below.
        /// </summary>
        private static string SQL_AddCapping_Add { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_AddCapping_Add"); } }

        private static string SQL_AddCapping_Modify { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_AddCapping_Modify"); } }

        private static string SQL_GetPromoGiveScoreVerByQuery { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveScoreVerByQuery"); } }

        private static string SQL_GetPromoGiveVerByQuery { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveVerByQuery"); } }

        private static string SQL_GetPromoGiveVerS { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveVerS"); } }

        private static string SQL_SavePromoBtype { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoBtype"); } }

        private static string SQL_SavePromoEmploee { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoEmploee"); } }

        private static string SQL_SavePromoRule_list { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoRule_list"); } }

        private static string Web_Url { get { return NotInRepository.Text("WebEditionQueryProvider.Web_Url"); } }

        private static string str8 { get { return NotInRepository.Text("WebEditionQueryProvider.str8"); } }

        /// <summary>The where text with the fragment added; values, when given, are put into the fragment's {0}, {1}, ...</summary>
        private static string Add(string where, string fragment, params string[] values)
        {
            // A null where counts as "". With values, the fragment goes through string.Format, so
            // Add(" where 1=1", " and A.ID={0}", "5") gives " where 1=1 and A.ID=5". Without
            // values the fragment is appended as is, so its braces stay literal.
            return (where ?? "") + (values != null && values.Length > 0 ? string.Format(fragment, values) : fragment);
        }

        /// <summary>" and field in ({0})": the stock ids go into {0}.</summary>
        private static string GetStockIdInIdsCondition(string field)
        {
            // Combined with Add, Add(w, GetStockIdInIdsCondition("A.KtypeID"), "'1','2'") gives w
            // + " and A.KtypeID in ('1','2')". The ids are inserted as given, so the caller
            // supplies their quoting.
            return " and " + field + " in ({0})";
        }

        private string DBConnectionString(string DBName)
        {
            // The connection string comes from DbConnectionProvider.Resolve for DBName. Nothing is
            // cached here, so each call resolves it again.
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>The account set's SQLite file connection.</summary>
        private string GetDBStr(string DBName)
        {
            return SQLiteHelper.GetConnectionString(DBName);
        }

        /// <summary>The query with the three where parts put into its {0}, {1}, {2}.</summary>
        private static string SplicingWhere(string sql, string where1, string where2, string where3)
        {
            // A null where part becomes empty text in string.Format. A slot beyond {2} in sql
            // throws FormatException, and any literal braces in sql must be doubled.
            return string.Format(sql, where1, where2, where3);
        }

        private static int ToInt32(object value)
        {
            // null and DBNull.Value both give 0. Anything else goes to Convert.ToInt32, which
            // rounds halves to even (2.5 gives 2, 3.5 gives 4) and throws FormatException on
            // non-numeric text.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>The value, or the default when it is null or empty.</summary>
        private static T ToObj<T>(T value, T defaultValue)
        {
            // Emptiness is judged by ToString length: ToObj("", "x") gives "x", but ToObj(0, 5)
            // gives 0 because "0" has length 1. A non-nullable value type is never null, so it is
            // swapped only when its ToString is empty.
            return value == null || value.ToString().Length == 0 ? defaultValue : value;
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The text that selects an account set: the helpers move "use [db]" in front of the SQL and run it on the server connection.</summary>
        private const string SQL_UseDataBaseTemplate = "use [{0}]";

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>
        /// Each read of these properties calls NotInRepository.Text again, and none of them caches
        /// its text.
        /// </summary>
        private static string AStockDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.AStockDateColumnBill"); } }

        private static string PStockDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.PStockDateColumnBill"); } }

        private static string ChargeDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeDateColumnBill"); } }

        private static string ChagedEmployeeID { get { return NotInRepository.Text("WebEditionQueryProvider.ChagedEmployeeID"); } }

        private static string ChargeTypeBillID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeTypeBillID"); } }

        private static string ChargeBillTypeID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeBillTypeID"); } }

        private static string ChargeStateBillID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeStateBillID"); } }

        private static string ChargeAtypeDetailID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeAtypeDetailID"); } }

        private static string ChargeAccountDetailID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeAccountDetailID"); } }

        #endregion

        #region the promotion tables InsertIntoPromo makes sure of (customer, stock, goods list: the same checks GetPromoBtype, GetPromoStock and the goods list run)

        public bool Boolmarkdown(string DBName)
        {
            // Returns CreatePromoBtype's result for DBName unchanged. BoolUntitledFW and
            // BoolPtomoLengthClass do the same with CreatPromoStock and CreatePromoPtype_List.
            return CreatePromoBtype(DBName);
        }

        public bool BoolUntitledFW(string DBName)
        {
            return CreatPromoStock(DBName);
        }

        public bool BoolPtomoLengthClass(string DBName)
        {
            return CreatePromoPtype_List(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>GetPromoBtype's table check (as CreatePromoBtype).</summary>
        internal static bool PromoBtypesBillWrite(WebEditionQueryProvider provider, string DBName)
        {
            // This static form takes the provider explicitly, so code without its own instance
            // reference can run the instance check; the result is CreatePromoBtype's.
            return provider.CreatePromoBtype(DBName);
        }

        /// <summary>GetPromoStock's table check (as CreatPromoStock).</summary>
        internal static bool PromoStockBillWrite(WebEditionQueryProvider provider, string DBName)
        {
            return provider.CreatPromoStock(DBName);
        }

        /// <summary>Adds the customer's rows to the bill's promotion customer table; the SQL is not in this repository.</summary>
        internal static bool WritePromoBtype(WebEditionQueryProvider provider, string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            // None of the parameters, provider included, are read; the bool comes from
            // NotInRepository.Value, as it does in WritePromoStock.
            return NotInRepository.Value<bool>("WebEditionQueryProvider.WritePromoBtype");
        }

        /// <summary>Adds the customer's rows to the bill's promotion stock table; the SQL is not in this repository.</summary>
        internal static bool WritePromoStock(WebEditionQueryProvider provider, string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.WritePromoStock");
        }

        /// <summary>Whether the photo filters match by part (like) instead of exactly; the setting that decides it is not in this repository.</summary>
        private bool CheckIsChangShang()
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.CheckIsChangShang");
        }

        /// <summary>The number of rows sql returns on the photo reports' connection.</summary>
        private object GetCount(string sql, string DBName)
        {
            // sql is wrapped as a derived table aliased t, so it must be valid as a subquery and
            // must not end with a semicolon. Convert.ToInt32 turns a null scalar into 0, and the
            // int comes back boxed as object.
            return Convert.ToInt32(Ado.Value(BaseDal.GetConnStr(DBName), "select count(1) from (" + sql + ") t"));
        }

        #endregion

        internal sealed partial class MobileHolder
        {
            /// <summary>The mobile number the rows are matched against.</summary>
            internal string mobile;
        }

        /// <summary>Adds the customer's gift rows to the bill's promotion tables (SavePromoGive); the SQL is not in this repository.</summary>
        private bool SavePromoBtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            // None of the five parameters are read; the bool comes from NotInRepository.Value
            // under this member's own key.
            return NotInRepository.Value<bool>("WebEditionQueryProvider.SavePromoBtype(btypeid, ...)");
        }
    }
}
