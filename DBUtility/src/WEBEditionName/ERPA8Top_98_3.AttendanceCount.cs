using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Top_98_3考勤考勤统计标准
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取考勤统计数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="employeeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="teamid"></param>
        /// <returns></returns>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            Func<int, string> text = key => Holders.StringResources.GetString(key);
            Func<int, int> number = key => Holders.IntConstants.Get(key);
            Func<int, double> fraction = key => Holders.IntConstants.GetDouble(key);
            Func<int, char[]> separators = baseKey =>
            {
                char[] chars = new char[number(baseKey)];
                chars[number(baseKey + 4)] = (char)number(baseKey + 8);
                return chars;
            };
            Func<int, string[], string> joinParts = (sizeKey, parts) =>
            {
                string[] buffer = new string[number(sizeKey)];
                for (int k = 0; k < parts.Length; k++)
                {
                    buffer[number(sizeKey + 4 * (k + 1))] = parts[k];
                }
                return string.Concat(buffer);
            };
            Func<string, int, DataTable> queryTable = (sql, indexKey) =>
                Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[number(indexKey)];
            Func<string, int> execute = sql =>
                Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);

            string Absent = "";
            string CompensatoryLeave = "";
            string DelayedTo = "";
            string OvertimeOne = "";
            string OvertimeTwo = "";
            string OvertimeThree = "";
            string OvertimeFour = "";

            if ((string.IsNullOrEmpty(employeeid) ? 1 : 0) == number(61192))
            {
                OvertimeFour = text(681904) + EscapeSqlLiteral(employeeid) + text(28787);
            }
            if ((string.IsNullOrEmpty(month) ? 1 : 0) == number(61196))
            {
                OvertimeThree = OvertimeThree + text(681937) + EscapeSqlLiteral(month) + text(28787);
            }
            if ((string.IsNullOrEmpty(teamid) ? 1 : 0) == number(61200))
            {
                OvertimeFour = OvertimeFour + text(682030) + EscapeSqlLiteral(teamid) + text(222094);
            }
            string shiftmonthDay = Holders.ObjectTextFormatter.Format(month);
            char[] notes = separators(61204);
            string[] Cdates = shiftmonthDay.Split(notes);

            int cdate = int.Parse(Cdates[number(61216)]);
            int cdate1 = int.Parse(Cdates[number(61220)]);
            //天数不同sql不同
            int daycount = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(cdate, cdate1);
            if (daycount == number(61224))
            {
                Absent = text(682194);
                CompensatoryLeave = text(682285);
                DelayedTo = text(682400);
                OvertimeOne = text(682419);
            }
            else if (daycount == number(61228))
            {
                Absent = text(682512);
                CompensatoryLeave = text(682561);
                OvertimeOne = text(682620);
                DelayedTo = text(682669);
            }
            else if (daycount == number(61232))
            {
                Absent = text(682680);
                CompensatoryLeave = text(682818);
                DelayedTo = text(682988);
                OvertimeOne = text(683015);
            }

            StringBuilder strSql = new StringBuilder();
            foreach (int key in new[] { 683153, 683519, 683879, 684105 })
            {
                strSql.Append(text(key));
            }
            strSql.Append(text(684373) + Absent);
            foreach (int key in new[] { 684470, 684626, 684788, 684903, 685018, 685135, 685246, 685359, 685497, 685665, 685837, 686011, 686181 })
            {
                strSql.Append(text(key));
            }
            strSql.Append(text(686353) + CompensatoryLeave);
            Holders.StringBuilderFormatAppender.AppendFormat(strSql, text(686394), OvertimeThree, OvertimeFour);

            DataTable dt_data = queryTable(Convert.ToString(strSql), 61236);
            DataTable dtNew = this.GetCrossTable(dt_data, text(692524), text(692545), text(692554));

            StringBuilder by = new StringBuilder();
            string ksw = Holders.DtHelper.GetWebSQLHelper(DBName).GetSingleString(text(692565), number(61240));
            if (ksw == text(22588))
            {
                by = new StringBuilder();
                by.Append(text(692705));
                Holders.DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(by));
            }

            by = new StringBuilder();
            foreach (int key in new[] { 692780, 692861, 692936, 692997 })
            {
                by.Append(text(key));
            }
            for (int qb = number(61256); (qb > daycount ? 1 : 0) == number(61264); qb += number(61260))
            {
                by.Append(text(693054) + qb.ToString() + text(693061));
            }
            foreach (int key in new[] { 693098, 693157, 693214, 693267, 693326, 693383 })
            {
                by.Append(text(key));
            }
            execute(Convert.ToString(by));

            int rowIndex = number(61284);
            Func<string, string> cellText = column =>
                Convert.ToString(dtNew.Rows[rowIndex][column]).Trim();
            Action<string, string> setCell = (column, value) =>
                dtNew.Rows[rowIndex][column] = value;
            Func<string, string> sqlCell = column => EscapeSqlLiteral(cellText(column));
            Func<string, int, bool> textIs = (value, key) => value == text(key);
            Func<int, int, int, string> columnPair = (sizeKey, firstColumn, secondColumn) =>
                joinParts(sizeKey, new[] { text(33373), sqlCell(text(firstColumn)), text(64599), sqlCell(text(secondColumn)), text(28792) });

            for (; rowIndex < dtNew.Rows.Count; rowIndex += number(62064))
            {
                double qu = fraction(61288);
                double rg = fraction(61296);
                int sb = number(61304);
                int to = number(61308);
                int zt = number(61312);
                double add = fraction(61316);

                for (int day = number(61324); (day > daycount ? 1 : 0) == number(61516); day += number(61512))
                {
                    string dayColumn = day < number(61328)
                        ? (text(22585) + day.ToString())
                        : day.ToString();

                    if (this.ifdatecount(month + text(26802) + dayColumn, DBName).Contains(dayColumn))
                    {
                        continue;
                    }

                    DateTime now = DateTime.Now;
                    string today = now.ToString(text(693666));
                    string[] todayParts = today.Split(separators(61332));
                    string todayValue = todayParts[number(61344)];
                    if (now.Year == cdate && now.Month == cdate1 && int.Parse(todayValue) > int.Parse(day.ToString()))
                    {
                        setCell(dayColumn, "");
                    }
                    else if (textIs(cellText(dayColumn), 22585))
                    {
                        setCell(dayColumn, text(693685));
                        add += fraction(61348);
                    }
                    else if (cellText(dayColumn).Contains(text(32609)))
                    {
                        string[] halves = cellText(dayColumn).Split(separators(61356));
                        string[] firstHalf = halves[number(61368)].Split(separators(61372));
                        string fzx = firstHalf[number(61384)];
                        string[] secondHalf = halves[number(61392)].Split(separators(61396));
                        string gaa = secondHalf[number(61408)];

                        if (textIs(fzx, 22585))
                        {
                            if (textIs(gaa, 22585))
                            {
                                setCell(dayColumn, text(693688));
                                qu += fraction(61416);
                            }
                            else if (textIs(gaa, 22588))
                            {
                                setCell(dayColumn, text(693691));
                                rg += fraction(61424);
                            }
                            else if (textIs(gaa, 114708))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61432);
                            }
                            else if (textIs(gaa, 114722))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61440);
                            }
                        }
                        else if (textIs(fzx, 22588))
                        {
                            if (textIs(gaa, 22585))
                            {
                                setCell(dayColumn, text(693696));
                                sb += number(61448);
                            }
                            else if (textIs(gaa, 22588))
                            {
                                setCell(dayColumn, text(693696));
                                sb += number(61452);
                            }
                            else if (textIs(gaa, 114708))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61456);
                            }
                            else if (textIs(gaa, 114722))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61464);
                            }
                        }
                        else if (textIs(fzx, 114708))
                        {
                            if (textIs(gaa, 22585))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61472);
                            }
                            else if (textIs(gaa, 22588))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61480);
                            }
                            else if (textIs(gaa, 114708))
                            {
                                setCell(dayColumn, text(693685));
                                add += fraction(61488);
                            }
                            else if (textIs(gaa, 114722))
                            {
                                setCell(dayColumn, text(693685));
                                rg += fraction(61496);
                            }
                        }
                        else if (textIs(fzx, 114722))
                        {
                            setCell(dayColumn, text(693685));
                            rg += fraction(61504);
                        }
                    }
                }

                if (cellText(text(692524)) == "")
                {
                    continue;
                }

                if (daycount == number(61520))
                {
                    OvertimeTwo = joinParts(61524, new[] { text(33373), sqlCell(text(693701)), text(64599), sqlCell(text(693706)), text(18361) });
                }
                else if (daycount == number(61548))
                {
                    OvertimeTwo = text(33373) + sqlCell(text(693701)) + text(18361);
                }
                else if (daycount == number(61552))
                {
                    OvertimeTwo = joinParts(61556, new[] { text(33373), sqlCell(text(693701)), text(64599), sqlCell(text(693706)), text(64599), sqlCell(text(693711)), text(18361) });
                }

                by = new StringBuilder();
                if (string.IsNullOrEmpty(DelayedTo))
                {
                    by.Append(text(693721));
                }
                else
                {
                    by.Append(text(694181) + DelayedTo + text(694505));
                }
                by.Append(columnPair(61588, 692524, 694645));
                by.Append(columnPair(61612, 693716, 694670));
                by.Append(text(33373) + sqlCell(text(694675)) + text(28792));
                by.Append(columnPair(61636, 694680, 694685));
                by.Append(columnPair(61660, 694690, 694695));
                by.Append(columnPair(61684, 694700, 694705));
                by.Append(columnPair(61708, 694710, 24340));
                by.Append(columnPair(61732, 24768, 694715));
                by.Append(columnPair(61756, 694720, 694725));
                by.Append(columnPair(61780, 24732, 24520));
                by.Append(columnPair(61804, 694730, 694735));
                by.Append(text(694740) + sqlCell(text(694747)) + text(32659));
                by.Append(columnPair(61828, 24542, 25495));
                by.Append(columnPair(61852, 694752, 694757));
                by.Append(columnPair(61876, 694762, 694767));

                if (string.IsNullOrEmpty(OvertimeTwo))
                {
                    by.Append(joinParts(61900, new[]
                    {
                        text(33373), sqlCell(text(694772)), text(64599), sqlCell(text(694777)),
                        text(64599), rg.ToString(),
                        text(64599), sb.ToString(),
                        text(64599), add.ToString(),
                        text(64599), to.ToString(),
                        text(64599), zt.ToString(),
                        text(511381), qu.ToString(),
                        text(222094)
                    }));
                }
                else
                {
                    by.Append(joinParts(61972, new[]
                    {
                        text(33373), sqlCell(text(694772)), text(64599), sqlCell(text(694777)),
                        text(32659), OvertimeTwo,
                        text(499710), rg.ToString(),
                        text(64599), sb.ToString(),
                        text(64599), add.ToString(),
                        text(64599), to.ToString(),
                        text(64599), zt.ToString(),
                        text(511381), qu.ToString(),
                        text(222094)
                    }));
                }
                execute(Convert.ToString(by));
            }

            int totalRows = this.GetWorkDay(DBName);
            string countSql = text(694782);
            DataTable dt_count = queryTable(countSql, 62068);
            count = dt_count.Rows.Count;
            countSql = joinParts(62072, new[]
            {
                text(694887), pagesize.ToString(),
                text(694916), totalRows.ToString(),
                text(695084), page.ToString(),
                text(695236)
            });
            dt_count = queryTable(countSql, 62104);

            by = new StringBuilder();
            by.Append(text(692705));
            execute(Convert.ToString(by));
            return dt_count;
        }

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
