/*
 * Totals a day count for the current month from database settings and lookups. GetWorkDay reads a
 * setting string and, if it is non-empty, walks every day of the month. It builds a zero-padded
 * date string for each day and, when the setting matches a fixed range literal, adds constant
 * increments depending on what ifweeks, ifdate and ifdatef report for that day. ifdate, ifweeks
 * and GetZHOUQI each run a select through ccexplain.OperationsSystem and look only at the first
 * row of the first returned table. Week maps a date string to its Chinese weekday name.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility.WEBEditionName;
using Holders;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region 获取最新周期
        /// <summary>
        /// 按数据库设置逐日累计当月计数
        /// </summary>
        /// <param name="DBName">要查询的库名</param>
        /// <returns>累计结果</returns>
        public override int GetWorkDay(string DBName)
        {
            // Starting value of the running total; it is returned unchanged when the setting is
            // empty.
            int getday = IntConstants.Get(201788);
            string MonthsDayType = ccexplain.OperationsSystem.GetDatabaseSet(this, DBName); //获取数据库设置数据   
            if (MonthsDayType != "")            
            {
                //如果需要计算周期日
                string date;
                DateTime nowDate = DateTime.Now;
                date = nowDate.ToString("yyyy-MM-dd");

                string m_date = date.ToString();
                // Splitting "yyyy-MM-dd" on '-' gives year, two-digit month and day, so the month
                // keeps its leading zero when reused below.
                string[] arraydate = m_date.Split(new char[] { '-' });
                int QDay = Convert.ToInt32(arraydate[0]);//年
                string QDate = arraydate[1];//月
                // Uses the current culture's calendar, the same one that formatted the year and
                // month above; for example, a Gregorian February 2024 gives 29 iterations.
                int DQDAY = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(QDay, Convert.ToInt32(QDate));
                for (int i = 1; i <= DQDAY; i++)
                {
                    // The setting is fixed for the whole loop, so every day takes the same branch.
                    if (MonthsDayType == "04-21~05-20")
                    {
                        string QDAY = "";
                        // Pads single-digit days so the string matches the yyyy-MM-dd form: day 7
                        // of May 2024 becomes "2024-05-07", and day 12 becomes "2024-05-12".
                        if (i < 10)
                        {
                            QDAY = Convert.ToString(QDay) + "-" + QDate + "-0" + Convert.ToString(i);
                        }
                        else
                        {
                            QDAY = Convert.ToString(QDay) + "-" + QDate + "-" + Convert.ToString(i);
                        }
                        string QDAYC = NumberToChinese(QDAY);
                        if (ifweeks(QDAYC, DBName))
                        {
                            // The two checks are independent, so one day can add both increments.
                            if (!ifdate(QDAY, DBName))
                            {
                                getday = getday + IntConstants.Get(201868);
                            }
                            if (ifdatef(QDAY, DBName))
                            {
                                getday = getday + IntConstants.Get(201872);
                            }
                        }
                        else
                        {

                            if (ifdatef(QDAY, DBName))
                            {
                                getday = getday + IntConstants.Get(201876);
                            }
                        }
                    }
                    else
                    {
                        // Each pass overwrites the total rather than adding to it, so the result
                        // is this constant whenever the month has any days.
                        getday = IntConstants.Get(201880);
                    }
                }
            }
            return getday;
        }

        /// <summary>
        /// 查询指定周期记录并判断字段是否为空
        /// </summary>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ifdate(string weeks, string DBName)
        {
            bool ifda = false;
            // Null becomes empty, and single quotes are doubled so the value stays inside the SQL
            // string literal.
            string where = " and WEEKS='" + (weeks ?? "").Replace("'", "''") + "' ";
            DataTable dtable = ccexplain.OperationsSystem.Select(ccexplain.ccOperateDB.OperateDB,DBName, where).Tables[0];
            // With no matching row the method returns false.
            if (dtable.Rows.Count > 0)
            {
                // True only when the first row exists and this column is an empty string.
                if (dtable.Rows[0][IntConstants.Get(201908)].ToString() == "")
                {
                    ifda = true;
                }
                else
                {
                    ifda = false;
                }
            }
            return ifda;
        }


        /// <summary>
        /// 判断查询结果是否与指定星期相符
        /// </summary>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool ifda = false;
            // A single-space filter, so the first row of whatever the select returns is compared.
            string where = " ";
            DataTable dtable = ccexplain.OperationsSystem.Select(ccexplain.ccOperateDB.OperateDB,DBName, where).Tables[0];
            if (dtable.Rows.Count > 0)
            {
                if (dtable.Rows[0][IntConstants.Get(201936)].ToString() == weeks)
                {
                    ifda = true;
                }
                else
                {
                    ifda = false;
                }
            }
            
            return ifda;
        }

        /// <summary>
        /// 根据数字日期返回中文星期
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public override string Week(string days)
        {
            string[] arrayWeekCh = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            string ch;
            // DayOfWeek counts from Sunday as 0, which matches the array order; an unparseable
            // string makes Convert.ToDateTime throw.
            ch = arrayWeekCh[(int)Convert.ToDateTime(days).DayOfWeek];
            return ch;
        }


        /// <summary>
        /// 获取周期
        /// </summary>
        /// <param name="DBName">要查询的库名</param>
        /// <returns>查询到的周期，无记录时为空</returns>
        public override string GetZHOUQI(string DBName)
        {
            string ZCSTATE = ""; string where = " ";
            DataTable dtable = ccexplain.OperationsSystem.Select(ccexplain.ccOperateDB.OperateDB,DBName, where).Tables[0];
            if (dtable.Rows.Count > 0)
            {
                // Only the first row is read, and the result stays empty when there are no rows.
                ZCSTATE = dtable.Rows[0][IntConstants.Get(201992)].ToString();
            }
            return ZCSTATE;
        }

        #endregion
    }
}
