/*
 * Builds and runs a paged punch-list query for one user. It first assembles SQL filter fragments
 * from the login ID, the date range, the team ID and the list type, then fills the numbered
 * placeholders of a query template with them. Against the database named by DBName it then runs,
 * in order: an optional statement chosen by a scalar check, a composite statement built from
 * resources, the filled query behind a prefix, a count query, and a page query whose first table
 * is returned. The record count goes back through the ref parameter.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string teamid, string DBName)
        {
            // Holds the reference moment: the current time when aStrDate is empty, otherwise
            // aStrDate itself. DateTime.Parse below throws if aStrDate cannot be parsed.
            string mTodayDate;
            if (string.IsNullOrEmpty(aStrDate))
            {
                mTodayDate = DateTime.Now.ToString();
            }
            else
            {
                mTodayDate = aStrDate;
            }
            DateTime date = DateTime.Parse(mTodayDate);
            string mResultSysdate = date.ToString("yyyy-MM-dd HH:mm:ss");
            string TimeDayWhere = "";
            StringBuilder strSQL = new StringBuilder("");

            // With no login ID, only categories 24 and 25 for the admin login are matched.
            // Otherwise the caller's own rows are added too, with single quotes doubled so they
            // stay inside the SQL literal.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strSQL.Append(@"and (t3.category='25' or t3.category='24') and t5.LoginID='admin'");
            }
            else
            {
                strSQL.AppendFormat(@"and t3.category in (09,25) and ((t5.LoginID='admin'  and t3.category='24') or t5.LoginID='{0}')", aLoginID.Replace("'", "''"));
            }


            // The page start and end fragments go into separate template slots, so each branch
            // appends the same condition to both.
            StringBuilder strSQL_page_Start = new StringBuilder("");
            StringBuilder strSQL_page_End = new StringBuilder("");

            if (aType == "Today任务")
            {
                DataTable categoryTable;
                if (string.IsNullOrEmpty(aStrDate) == false)
                {
                    strSQL.AppendFormat(@"and CONVERT(varchar(100), t3.createtime,23) ='{0}'", aStrDate.Replace("'", "''"));
                    // aStrDate must be year-month-day split by '-', or int.Parse throws. Because
                    // the values are ints, a month of 3 gives '-3-01', with no leading zero.
                    string[] TimeWhere = aStrDate.ToString().Split('-');
                    int mInputDateYear = int.Parse(TimeWhere[0]);
                    int mInputDateMonth = int.Parse(TimeWhere[1]);
                    strSQL_page_Start.AppendFormat(@"not (t12.createtime < '{0}-{1}-01  00:00:00' and t12.category ='08') and ", mInputDateYear, mInputDateMonth);
                    strSQL_page_End.AppendFormat(@"and not( t12.createtime < '{0}-{1}-01  00:00:00' and t12.category ='08')", mInputDateYear, mInputDateMonth);
                }
                // Starts from a fixed category list. Each row of the category table then adds its
                // column value between two resource fragments, with quotes doubled.
                TimeDayWhere = "25,24,09,10,08,09,17,24,09,10,08,09,17,24,23,24,18";
                categoryTable = GetPunchCategoryTable(StringResources.GetString(114708), mResultSysdate, DBName);
                if (categoryTable.Rows.Count > 0)
                {
                    for (int rowIndex = 0; rowIndex < categoryTable.Rows.Count; rowIndex++)
                    {
                        TimeDayWhere = string.Concat(TimeDayWhere, StringResources.GetString(838391), Convert.ToString(categoryTable.Rows[rowIndex][StringResources.GetString(838430)]).Replace("'", "''"), StringResources.GetString(838451));
                    }
                }
            }
            else if (aType == "昨天任务")
            {
                if (string.IsNullOrEmpty(teamid) == false)
                {
                    strSQL_page_Start.AppendFormat(@" and t5.LoginID='{0}'", teamid.Replace("'", "''"));
                    strSQL_page_End.AppendFormat(@" and t5.LoginID='{0}'", teamid.Replace("'", "''"));
                }
                // With both dates set, aStrDate is the upper bound at 23:59:59 and aEndDate the
                // lower bound at 00:00:00. With only aStrDate set, the range covers that one day.
                if (string.IsNullOrEmpty(aStrDate) == false && string.IsNullOrEmpty(aEndDate) == false)
                {
                    strSQL_page_Start.AppendFormat(@" and CONVERT(varchar(100),t3.createtime,120) <='{0} 23:59:59'and CONVERT(varchar(100),t3.createtime,120) >= '{1} 00:00:00' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    strSQL_page_End.AppendFormat(@" and CONVERT(varchar(100),t3.createtime,120) <='{0} 23:59:59'and CONVERT(varchar(100),t3.createtime,120) >= '{1} 00:00:00' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                }
                else if (string.IsNullOrEmpty(aStrDate) == false)
                {
                    strSQL_page_Start.AppendFormat(@" and CONVERT(varchar(100),t3.createtime,120) <='{0} 23:59:59' and CONVERT(varchar(100),t3.createtime,120) >= '{0} 00:00:00' ", aStrDate.Replace("'", "''"));
                    strSQL_page_End.AppendFormat(@" and CONVERT(varchar(100),t3.createtime,120) <='{0} 23:59:59' and CONVERT(varchar(100),t3.createtime,120) >= '{0} 00:00:00' ", aStrDate.Replace("'", "''"));
                }
            }

            string _strSQL = "";
            // The array order sets the placeholders: {0} page start, {1} page end, {2} user and
            // category filter, {3} category list. Any other type leaves the page fragments empty
            // and the list "".
            object[] csSelectPunHTL2S1 = { strSQL_page_Start, strSQL_page_End, strSQL, TimeDayWhere };
            _strSQL = string.Format(StringResources.GetString(838772), csSelectPunHTL2S1);

            string checkTableSQL = StringResources.GetString(846052);
            // The scalar result goes through Convert.ToString, so a null result becomes "". The
            // statement below runs only when the result equals that literal.
            string tableExists = Convert.ToString(SQLHelper.ExecuteScalar(PubConstant.GetConnectionString(DBName), checkTableSQL));
            if (tableExists == "昨天任务")
            {
                StringBuilder viewfristclosepunch = new StringBuilder();
                viewfristclosepunch.Append(StringResources.GetString(846194));
                SQLHelper.ExecuteSql(PubConstant.GetConnectionString(DBName), viewfristclosepunch.ToString());
            }

            // The statement is joined from many resource fragments in this fixed order and sent as
            // one batch before the filled query runs.
            StringBuilder createTableSQL = new StringBuilder();
            createTableSQL.Append(StringResources.GetString(846271));
            createTableSQL.Append(StringResources.GetString(717375));
            createTableSQL.Append(StringResources.GetString(754868));
            createTableSQL.Append(StringResources.GetString(846354));
            createTableSQL.Append(StringResources.GetString(846411));
            createTableSQL.Append(StringResources.GetString(846464));
            createTableSQL.Append(StringResources.GetString(846529));
            createTableSQL.Append(StringResources.GetString(846594));
            createTableSQL.Append(StringResources.GetString(846655));
            createTableSQL.Append(StringResources.GetString(846718));
            createTableSQL.Append(StringResources.GetString(846777));
            createTableSQL.Append(StringResources.GetString(846834));
            createTableSQL.Append(StringResources.GetString(846899));
            createTableSQL.Append(StringResources.GetString(846964));
            createTableSQL.Append(StringResources.GetString(847027));
            createTableSQL.Append(StringResources.GetString(847078));
            createTableSQL.Append(StringResources.GetString(847129));
            createTableSQL.Append(StringResources.GetString(847192));
            createTableSQL.Append(StringResources.GetString(847251));
            SQLHelper.ExecuteSql(PubConstant.GetConnectionString(DBName), createTableSQL.ToString());

            // The prefix is joined directly to the filled query. The DataSet this returns is not
            // kept; the count and page queries run after it.
            string SQL = string.Concat(StringResources.GetString(847304), _strSQL);
            SQLHelper.ExecuteDataset(PubConstant.GetConnectionString(DBName), SQL);

            string countSQL = StringResources.GetString(847778);
            DataSet countDataSet = SQLHelper.ExecuteDataset(PubConstant.GetConnectionString(DBName), countSQL);
            // The count is read from the first cell of the first table. int.Parse throws if that
            // cell is not an integer.
            recordCount = int.Parse(Convert.ToString(countDataSet.Tables[0].Rows[0][0]));
            // The bounds are page + 1 and page + pageSize, so page 20 with pageSize 10 gives 21
            // and 30. The page argument is used directly here as an offset.
            string pageSQL = string.Format(StringResources.GetString(847875), page + 1, page + pageSize);
            DataSet ds = SQLHelper.ExecuteDataset(PubConstant.GetConnectionString(DBName), pageSQL.ToString());

            return ds.Tables[0];
        }
    }
}
