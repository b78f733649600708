/*
 * Counts the working days of the current month by visiting each day in turn and checking it
 * against attendance-rule tables through ifworkday, ifdate and ifweeks. Every query runs through
 * the CHR exec factory for the given DBName, and each check reads only the first returned row.
 * GetWorkDay depends on the date strings it builds matching the formats ifdate and ifweeks produce
 * from database values. Week maps a date string to its weekday name, and GetZHOUQI returns the
 * DATENAME of the first enabled rule, or a fixed default.
 */
using System;
using System.Linq;
using DBUtility;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 17.0 定制版本
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 找工作日
        public override int GetWorkDay(string DBName)
        {
            int k = 0;
            string c = GetConnectionString(DBName);//3、记载数据库连接
            if (c == "2010-8-2")
            {
            }
            else
            {
                DateTime dtStart = DateTime.Now;//今天型号在排班表中的日期型
                string strDtStart = dtStart.ToString("yyyy-MM-dd");//今天型的日期型
                string[] strdtTemp = strDtStart.ToString().Split('-');
                int i = Convert.ToInt32(strdtTemp[0]);
                string s2 = strdtTemp[1];
                // Number of days in the current month from the current culture's calendar, e.g.
                // year 2024 and month "02" give 29, so p runs 1 to 29.
                int iMonth = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(i, Convert.ToInt32(s2));////得到当月的天数


                for (int p = 1; p <= iMonth; p++)
                {
                    if (c == "KQ_SAMPLE")
                    {
                        string info = "";

                        if (p < 31)
                        {
                            // Builds a key like "2024_03_5": the month keeps its leading zero from
                            // the "MM" format, but the day has none.
                            string[] temp = { i.ToString(), "_", s2, "_", p.ToString() };
                            info = String.Concat(temp);
                        }
                        else
                        {


                            string[] err = { i.ToString(), "_", s2, "_", p.ToString() };
                            info = String.Concat(err);
                        }

                        string DataBaseConnection = GetInstanceByDBName(info);
                        // Moves today's date to day p of the same month, e.g. if today is the
                        // 15th, p = 1 adds -14 days and gives the 1st.
                        DateTime day = dtStart.Date.AddDays(p - dtStart.Day);
                        // yyyyMMdd with the invariant culture, the same form ifdate produces from
                        // DATENAME.
                        string daySql = day.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        // The long date string follows the current culture, as does the
                        // ToLongDateString in ifweeks, so the two can match.
                        string dayLong = day.ToLongDateString();
                        // On this branch one day can add 2 to k: once when ifdate is false and
                        // once when ifweeks is true.
                        if (ifworkday(DataBaseConnection, DBName))
                        {
                            if (ifdate(daySql, DBName))
                            {
                            }
                            else
                            {
                                k = k + 1;//判断是否是工作日（考勤日期字段）
                            }

                            if (ifweeks(dayLong, DBName))
                            {
                                k = k + 1;
                            }
                        }
                        else
                        {
                            if (ifweeks(dayLong, DBName))
                            {
                                k = k + 1;
                            }
                        }
                    }
                    else
                    {
                        k = 30;
                    }
                }


            }
            return k;
        }
        #endregion
        #region 判断如果按考勤日期选择的

        public override bool ifdate(string weeks, string DBName)
        {
            // Stays true when no row matches, so GetWorkDay does not count that day through this
            // check.
            bool fg = true;
            // Single quotes are doubled before being put into the SQL text; the range covers the
            // given day up to the next day.
            string sql = "SELECT * FROM KQ_ATTENDANCERULE KA INNER JOIN KQ_ATTENDANCEDATE KAD ON KA.GUID = KAD.MAINTABLEID WHERE DATENAME BETWEEN '" + weeks.Replace("'", "''") + "' AND DATEADD(D,1,'" + weeks.Replace("'", "''") + "')";
            DataTable dt = CHR.Exec.CHRExecFactory.GetCHRExec().GetExec(DBName).GetDataSet(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is compared, in the yyyyMMdd form GetWorkDay passes.
                if ((DateTimeHelper.DateAdd("d", 0, Convert.ToDateTime(dt.Rows[0]["DATENAME"].ToString())).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)) == weeks)
                {
                    fg = true;
                }
                else
                {
                    fg = false;
                }
            }
            return fg;
        }
        #endregion
        #region 判断如果按考勤周期选择的
        public override bool ifweeks(string weeks, string DBName)
        {
            // Stays true when there is no enabled rule with WorkType=1, so GetWorkDay then counts
            // every day through this check.
            bool fg = true;
            string sql = "SELECT * FROM KQ_ATTENDANCERULE WHERE ENABLE=1 and WorkType=1";
            DataTable dt = CHR.Exec.CHRExecFactory.GetCHRExec().GetExec(DBName).GetDataSet(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the day equal to the first rule's BeginDate, in long date form, returns
                // true.
                if (DateTimeHelper.DateAdd("d", 0, Convert.ToDateTime(dt.Rows[0]["BeginDate"].ToString())).ToLongDateString() == weeks)
                {
                    fg = true;
                }
                else
                {
                    fg = false;
                }
            }
            return fg;
        }
        #endregion

        #region 获取本周星期几
        public override string Week(string days)
        {
            string[] weActicityDays = {
                                              "星期日",
                                              "星期一",
                                              "星期二",
                                              "星期三", 
                                              "星期四", 
                                              "星期五", 
                                              "星期六"
                                          };
            // DayOfWeek counts Sunday as 0, which matches the array order; Convert.ToDateTime
            // throws if the string cannot be parsed.
            return weActicityDays[(int)Convert.ToDateTime(days).DayOfWeek];
        }



        #endregion
        #region 当月的周期
        public override string GetZHOUQI(string DBName)
        {
            // Returned unchanged when no enabled rule exists.
            string i = "2010-8-2";
            string s1 = "SELECT  DATENAME  FROM   KQ_ATTENDANCERULE  WHERE ENABLE=1";
            DataTable dt = CHR.Exec.CHRExecFactory.GetCHRExec().GetExec(DBName).GetDataSet(s1.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Takes DATENAME, the only column selected, from the first enabled rule.
                i = dt.Rows[0][0].ToString();
            }
            return i;
        }

        #endregion
    }
}
