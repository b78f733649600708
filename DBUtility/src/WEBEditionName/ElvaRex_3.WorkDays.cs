/*
 * Counts working days in the current month for the database named by DBName, by checking each day
 * of the month against rules read through the web SQL helper. GetWorkDay drives the work. It reads
 * a setting through GetZHOUQI, then builds a date string for each day. Week turns that string into
 * a weekday label, ifweeks tests the label against a stored list, and ifdate and ifdatejiaban test
 * the date itself. The helper methods share no state; each runs its own query for the DBName it is
 * given.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using Holders;
using System.Globalization;

    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override int GetWorkDay(string DBName)
        {
            // Running total. It is returned unchanged when the setting read on the next line
            // equals the default string that GetZHOUQI falls back to.
            int num = IntConstants.Get(165968);
            string weekoff = this.GetZHOUQI(DBName);
            if (!(weekoff == StringResources.GetString(22585)))
            {
                string str2;
                string[] strArray;
                int num2;
                string str3;
                int num3;
                DateTime firstworkdaytime = DateTime.Now;
                // The current date is formatted, passed through ObjectTextFormatter and split on
                // one separator character. The first parsed part is used as the year and the
                // second as the month, so int.Parse throws FormatException if the formatted text
                // does not split into numeric parts at those positions.
                str2 = firstworkdaytime.ToString(StringResources.GetString(695321));
                string str = ObjectTextFormatter.Format(str2);
                char[] separator = new char[IntConstants.Get(165972)];
                separator[IntConstants.Get(165976)] = (char) IntConstants.Get(165980);
                strArray = str.Split(separator);
                num2 = int.Parse(strArray[IntConstants.Get(165984)]);
                str3 = strArray[IntConstants.Get(165988)];
                // Month length for the current culture's calendar, used as the bound that the loop
                // counter j is compared against.
                num3 = CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(num2, int.Parse(str3));
                // The loop goes through the days of the month, and j supplies the day number in
                // each date string.
                for (int j = IntConstants.Get(165992); (j > num3 ? 1 : 0) == IntConstants.Get(166068); j += IntConstants.Get(166064))
                {
                    if (weekoff.Contains(StringResources.GetString(18350)))
                    {
                        string str5;
                        // The two branches build the same year, month and day string and differ
                        // only in the separator placed before the day, chosen by whether j is
                        // below a threshold.
                        if (j < IntConstants.Get(165996))
                        {
                            string[] parts = new string[IntConstants.Get(166000)];
                            parts[IntConstants.Get(166004)] = num2.ToString();
                            parts[IntConstants.Get(166008)] = StringResources.GetString(26802);
                            parts[IntConstants.Get(166012)] = str3;
                            parts[IntConstants.Get(166016)] = StringResources.GetString(695336);
                            parts[IntConstants.Get(166020)] = j.ToString();
                            str5 = string.Concat(parts);
                        }
                        else
                        {
                            string[] parts = new string[IntConstants.Get(166024)];
                            parts[IntConstants.Get(166028)] = num2.ToString();
                            parts[IntConstants.Get(166032)] = StringResources.GetString(26802);
                            parts[IntConstants.Get(166036)] = str3;
                            parts[IntConstants.Get(166040)] = StringResources.GetString(26802);
                            parts[IntConstants.Get(166044)] = j.ToString();
                            str5 = string.Concat(parts);
                        }
                        // The date string must be parseable by Convert.ToDateTime inside Week, or
                        // this call throws.
                        string reststar = this.Week(str5);
                        // On a listed weekday, the total grows when ifdate is false and grows
                        // again when ifdatejiaban is true. On any other day, only an ifdatejiaban
                        // match adds to it.
                        if (this.ifweeks(reststar, DBName))
                        {
                            if (!this.ifdate(str5, DBName))
                            {
                                num += IntConstants.Get(166048);
                            }
                            if (this.ifdatejiaban(str5, DBName))
                            {
                                num += IntConstants.Get(166052);
                            }
                        }
                        else
                        {
                            if (this.ifdatejiaban(str5, DBName))
                            {
                                num += IntConstants.Get(166056);
                            }
                        }
                    }
                    else
                    {
                        // This resets the total on every iteration where the setting lacks the
                        // marker string, so earlier additions are discarded.
                        num = IntConstants.Get(166060);
                    }
                }
            }
            return num;
        }

        public override bool ifdate(string weeks, string DBName)
        {
            bool flag = IntConstants.Get(166072) != 0;
            // Single quotes are doubled so that the date stays inside the quoted literal of the
            // concatenated SQL text.
            string safeWeeks = weeks == null ? null : weeks.Replace("'", "''");
            string cmdText = StringResources.GetString(695341) + safeWeeks + StringResources.GetString(695483);
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(cmdText).Tables[IntConstants.Get(166076)];
            // With no qualifying rows, the initial flag is returned unchanged.
            if (table.Rows.Count > IntConstants.Get(166080))
            {
                // Only the first cell is read, and it is compared against the same default string
                // that GetZHOUQI uses.
                if (Convert.ToString(table.Rows[IntConstants.Get(166084)][IntConstants.Get(166088)]) == StringResources.GetString(22585))
                {
                    flag = IntConstants.Get(166092) != 0;
                }
                else
                {
                    flag = IntConstants.Get(166096) != 0;
                }
            }
            return flag;
        }

        public override bool ifweeks(string weeks, string DBName)
        {
            bool flag = IntConstants.Get(166100) != 0;
            // The query text does not depend on weeks. The filtering happens afterwards, with a
            // substring test on one cell.
            string cmdText = StringResources.GetString(695516);
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(cmdText).Tables[IntConstants.Get(166104)];
            if (table.Rows.Count > IntConstants.Get(166108))
            {
                // string.Contains throws ArgumentNullException when weeks is null.
                if (Convert.ToString(table.Rows[IntConstants.Get(166112)][IntConstants.Get(166116)]).Contains(weeks))
                {
                    flag = IntConstants.Get(166120) != 0;
                }
                else
                {
                    flag = IntConstants.Get(166124) != 0;
                }
            }
            return flag;
        }

        public override string Week(string days)
        {
            string[] strArray = new string[IntConstants.Get(166128)];
            strArray[IntConstants.Get(166132)] = StringResources.GetString(695619);
            strArray[IntConstants.Get(166136)] = StringResources.GetString(695624);
            strArray[IntConstants.Get(166140)] = StringResources.GetString(695629);
            strArray[IntConstants.Get(166144)] = StringResources.GetString(695634);
            strArray[IntConstants.Get(166148)] = StringResources.GetString(695639);
            strArray[IntConstants.Get(166152)] = StringResources.GetString(695644);
            strArray[IntConstants.Get(166156)] = StringResources.GetString(695649);
            DateTime time = Convert.ToDateTime(days);
            // DayOfWeek converts to 0 for Sunday through 6 for Saturday, so each weekday picks one
            // of the seven labels above. For example, a Wednesday gives index 3.
            return strArray[System.Convert.ToInt32(time.DayOfWeek)];
        }

        public override string GetZHOUQI(string DBName)
        {
            string str = StringResources.GetString(22585);
            string cmdText = StringResources.GetString(695654);
            // Falls back to the default string set above when the query returns no usable row.
            DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(cmdText)).Tables[IntConstants.Get(166160)];
            if (table.Rows.Count > IntConstants.Get(166164))
            {
                str = Convert.ToString(table.Rows[IntConstants.Get(166168)][IntConstants.Get(166172)]);
            }
            return str;
        }
    }
}
