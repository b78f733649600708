/*
 * Counts the working days of the current month, looking each day up in the earning table. Week
 * turns a date into a weekday code. ifweeks checks that code against the rows whose DAYWEEK is 7
 * or 1, ifdate checks whether the day's row has ATD2 set, and IsATD4 can add a day either way.
 * GetZHOUQI reads one row keyed by a fixed datee value.
 */
using System;
using System.Linq;
using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 返回当月工作日天数
        /// </summary>
        /// <param name="DBName">连接字符串</param>
        /// <returns>天数</returns>
        public override int GetWorkDay(string DBName)
        {
            int workday = 0;
            string about = GetConnectionStringValue(DBName);
            if (about == "")
            {
                return workday;
            }
            // The clock is read once and split on '|', so year and zero-padded month both come
            // from the same reading; month stays a string for building each day's key.
            DateTime toda = System.DateTime.Now;
            string today = toda.ToString("yyyy|MM|dd");
            string[] arr = today.Split('|');
            int year = int.Parse(arr[0]);
            string month = arr[1];
            int days = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(year, int.Parse(month));
            for (int i = 1; i <= days; i++)
            {
                if (about == "脱机模式")
                {
                    string sday;
                    // Days below 10 get a leading zero, so day 5 gives "yyyy|MM|05", matching the
                    // fixed-width datee keys passed to ifdate and IsATD4.
                    if (i <= 9)
                    {
                        sday = string.Concat(year, "|", month, "|0", i);
                    }
                    else
                    {
                        sday = string.Concat(year, "|", month, "|", i);
                    }
                    // Week needs a parseable date, so the separators become '-' here, while the
                    // '|' form is kept for the table lookups.
                    string weekday = Week(sday.Replace('|', '-'));
                    // On a day whose code ifweeks accepts, it counts once when ifdate finds no
                    // ATD2 mark and once more when IsATD4 is true; on other days only IsATD4 adds
                    // to the total.
                    if (ifweeks(weekday, DBName))
                    {
                        if (ifdate(sday, DBName) == false)
                        {
                            workday = workday + 1;
                        }
                        if (IsATD4(sday, DBName) == true)
                        {
                            workday = workday + 1;
                        }
                    }
                    else
                    {
                        if (IsATD4(sday, DBName) == true)
                        {
                            workday = workday + 1;
                        }
                    }
                }
                else
                {
                    // Any mode other than the one literal value resets the count on every pass, so
                    // the method returns 0.
                    workday = 0;
                }
            }
            return workday;
        }
        /// <summary>
        /// 假日判断
        /// </summary>
        /// <param name="weeks">指定日</param>
        /// <param name="DBName">数据库连接字符</param>
        /// <returns>假日：true,工作日：false</returns>
        public override bool ifdate(string weeks, string DBName)
        {
            bool infomert = false;
            // Single quotes are doubled before being spliced into the literal, and a null day is
            // treated as empty.
            string sql = string.Concat("select * from earning where datee = '", (weeks ?? "").Replace("'", "''"), "'");
            DataTable dt = SqlFun.ExecuteRecordset(SqlFun.getconn(), sql);
            // With no matching row the day counts as not a holiday; with a row, only a non-empty
            // ATD2 value makes it one.
            if (dt.AsEnumerable().Count() > 0)
            {
                if (dt.Rows[0]["ATD2"].ToString() != "")
                {
                    infomert = true;
                }
                else
                {
                    infomert = false;
                }
            }
            return infomert;
        }
        /// <summary>
        /// 周末判断
        /// </summary>
        /// <param name="weeks">指定日</param>
        /// <param name="DBName">数据库连接字符串</param>
        /// <returns>周天：true</returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool week = false;
            // The day argument is compared with the DAYWEEK text of these rows, so only codes "7"
            // or "1" can return true, and only if such rows exist.
            string sql = "select * from earning where DAYWEEK =7 or  dayweek=1";
            DataTable dt = SqlFun.ExecuteRecordset(SqlFun.getconn(), sql);
            if (dt.AsEnumerable().Count() > 0)
            {
                if (dt.AsEnumerable().Any(r => r["DAYWEEK"].ToString() == weeks))
                {
                    week = true;
                }
                else
                {
                    week = false;
                }
            }
            return week;
        }
        /// <summary>
        /// 返回日期是周几
        /// </summary>
        /// <param name="days">指定日期</param>
        /// <returns>周几</returns>
        public override string Week(string days)
        {
            // DayOfWeek numbers Sunday as 0, so indexing this array maps Sunday to "7" and Monday
            // through Saturday to "1" through "6".
            string[] array = new string[] { "7", "1", "2", "3", "4", "5", "6" };
            string[] str1 = array;
            string str;
            DateTime days1 = Convert.ToDateTime(days);
            int table = Convert.ToInt32(days1.DayOfWeek);
            str = str1[table];
            return str;
        }
        /// <summary>
        /// 返回周期
        /// </summary>
        /// <param name="DBName">数据库连接字符</param>
        /// <returns>周期</returns>
        public override string GetZHOUQI(string DBName)
        {
            string datee = "";
            // The fixed key selects a single marker row; when it is absent the method returns an
            // empty string.
            string sql = "select * from earning where datee='99999999'";
            DataTable dt = SqlFun.ExecuteRecordset(SqlFun.getconn(), sql);
            if (dt.AsEnumerable().Count() > 0)
            {
                datee = dt.Rows[0]["Datee"].ToString();
            }
            return datee;
        }
    }
}
