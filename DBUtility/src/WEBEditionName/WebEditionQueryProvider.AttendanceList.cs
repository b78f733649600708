/*
 * Builds paged attendance and photo listings by joining resource text fragments and filter values
 * into SQL, then runs it through the helper that Holders.DtHelper.GetWebSQLHelper returns for the
 * named database. Each method first collects optional filters into one or two where-fragments. It
 * then runs a count query, whose result every return path assigns to the ref count parameter, and
 * finally runs a page query bounded by page and pagesize. GetAttendanceList chooses one of three
 * query shapes by comparing rg with resource strings. The other two methods share one
 * count-then-page pattern.
 */
namespace DBUtility.WEBEditionName
{
    using DBUtility;
    using Holders;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Two fragments grow side by side: str collects the date, employee, zt and cusname
        /// filters, while str2 collects only the first three. In the first two rg branches, both
        /// fragments fill slots {0} and {1} of the count and page templates. The page bounds are
        /// page plus a constant and page + pagesize, so page acts as a row offset. For example,
        /// page 20 with pagesize 10 gives an upper bound of 30.
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, string rg, int pagesize, int page, ref int count, string cusname, string DBName)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            // The date range is added only when this expression is nonzero. An empty starttime
            // yields the constant itself; otherwise the result is 1 exactly when endtime's
            // emptiness flag (1 for null or empty, 0 otherwise) equals the other constant.
            if ((string.IsNullOrEmpty(starttime) ? IntConstants.Get(104504) : ((string.IsNullOrEmpty(endtime) ? 1 : 0) == IntConstants.Get(104500) ? 1 : 0)) != 0)
            {
                // The array size and every slot index come from IntConstants, so the order of the
                // pieces in the concatenated text follows those indexes. Both dates pass through
                // ObjectTextFormatter.Format before insertion.
                string[] strArray = new string[IntConstants.Get(104508)];
                strArray[IntConstants.Get(104512)] = str;
                strArray[IntConstants.Get(104516)] = StringResources.GetString(1969738);
                strArray[IntConstants.Get(104520)] = ObjectTextFormatter.Format(starttime);
                strArray[IntConstants.Get(104524)] = StringResources.GetString(366979);
                strArray[IntConstants.Get(104528)] = ObjectTextFormatter.Format(endtime);
                strArray[IntConstants.Get(104532)] = StringResources.GetString(28787);
                str = string.Concat(strArray);
                // The array is rebuilt so that str2 receives the same date text as str, based on
                // its own earlier value.
                strArray = new string[IntConstants.Get(104536)];
                strArray[IntConstants.Get(104540)] = str2;
                strArray[IntConstants.Get(104544)] = StringResources.GetString(1969738);
                strArray[IntConstants.Get(104548)] = ObjectTextFormatter.Format(starttime);
                strArray[IntConstants.Get(104552)] = StringResources.GetString(366979);
                strArray[IntConstants.Get(104556)] = ObjectTextFormatter.Format(endtime);
                strArray[IntConstants.Get(104560)] = StringResources.GetString(28787);
                str2 = string.Concat(strArray);
            }
            // Like the zt and cusname checks below, this compares the emptiness flag with a
            // constant to decide whether the filter is appended.
            if ((string.IsNullOrEmpty(employee) ? 1 : 0) == IntConstants.Get(104564))
            {
                str = str + StringResources.GetString(1969841) + employee + StringResources.GetString(18361);
                str2 = str2 + StringResources.GetString(1969841) + employee + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(zt) ? 1 : 0) == IntConstants.Get(104568))
            {
                str = str + StringResources.GetString(1969876) + zt + StringResources.GetString(18361);
                str2 = str2 + StringResources.GetString(1969876) + zt + StringResources.GetString(18361);
            }
            // Only str receives the customer filter, so any query text taken from str2 carries no
            // cusname condition.
            if ((string.IsNullOrEmpty(cusname) ? 1 : 0) == IntConstants.Get(104572))
            {
                str = str + StringResources.GetString(616370) + cusname + StringResources.GetString(160663);
            }
            string countSql = "";
            string cmbsql = "";
            // Any rg that matches neither resource string, including null, falls through to the
            // third branch.
            if (rg == StringResources.GetString(22588))
            {
                countSql = string.Format(StringResources.GetString(695928), str, str2);
                // The scalar is unboxed straight to int. A null result or a non-int boxed value
                // throws instead of yielding a count.
                count = (int) Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
                string format = StringResources.GetString(698994);
                object[] args = new object[IntConstants.Get(104576)];
                args[IntConstants.Get(104580)] = str;
                args[IntConstants.Get(104584)] = str2;
                args[IntConstants.Get(104588)] = page + IntConstants.Get(104592);
                args[IntConstants.Get(104596)] = page + pagesize;
                cmbsql = string.Format(format, args);
                return Holders.DtHelper.GetWebSQLHelper(DBName).Query(cmbsql).Tables[IntConstants.Get(104600)];
            }
            else if (rg == StringResources.GetString(114708))
            {
                countSql = string.Format(StringResources.GetString(703098), str, str2);
                count = (int) Holders.DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
                string format = StringResources.GetString(706254);
                object[] args = new object[IntConstants.Get(104604)];
                args[IntConstants.Get(104608)] = str;
                args[IntConstants.Get(104612)] = str2;
                args[IntConstants.Get(104616)] = page + IntConstants.Get(104620);
                args[IntConstants.Get(104624)] = page + pagesize;
                cmbsql = string.Format(format, args);
                return Holders.DtHelper.GetWebSQLHelper(DBName).Query(cmbsql).Tables[IntConstants.Get(104628)];
            }
            else
            {
                // This branch sets count by fetching every matching row and taking Rows.Count, so
                // the whole filtered set is read just to count it. Only str is used here.
                countSql = StringResources.GetString(710452) + str + StringResources.GetString(710658);
                DataTable table = Holders.DtHelper.GetWebSQLHelper(DBName).Query(countSql).Tables[IntConstants.Get(104632)];
                count = table.Rows.Count;
                string[] parts = new string[IntConstants.Get(104636)];
                parts[IntConstants.Get(104640)] = StringResources.GetString(1969913);
                parts[IntConstants.Get(104644)] = str;
                parts[IntConstants.Get(104648)] = StringResources.GetString(711758);
                // index and value are reused for both bounds and written as text. For example,
                // page 0 and pagesize 20 give an upper bound of "20".
                int index = IntConstants.Get(104652);
                int value = page + IntConstants.Get(104656);
                parts[index] = value.ToString();
                parts[IntConstants.Get(104660)] = StringResources.GetString(610560);
                index = IntConstants.Get(104664);
                value = page + pagesize;
                parts[index] = value.ToString();
                cmbsql = string.Concat(parts);
                return Holders.DtHelper.GetWebSQLHelper(DBName).Query(cmbsql).Tables[IntConstants.Get(104668)];
            }
        }

        /// <summary>
        /// Builds a single fragment from the loginid and btypeid filters, then the date range. The
        /// dates are inserted without ObjectTextFormatter. count is the row count of a full query
        /// over str. The page template receives pagesize and page themselves, not computed bounds,
        /// and it takes str in two slots.
        /// </summary>
        public override DataTable ShowCusAttendanceList(string starttime, string endtime, string loginid, string btypeid, int pagesize, int page, ref int count, string DBName)
        {
            string str = "";
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(104672))
            {
                str = str + StringResources.GetString(712016) + loginid + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(104676))
            {
                str = str + StringResources.GetString(712053) + btypeid + StringResources.GetString(18361);
            }
            // This uses the same nonzero test as the date check in GetAttendanceList, with its own
            // pair of constants.
            if ((string.IsNullOrEmpty(starttime) ? IntConstants.Get(104684) : ((string.IsNullOrEmpty(endtime) ? 1 : 0) == IntConstants.Get(104680) ? 1 : 0)) != 0)
            {
                string[] strArray = new string[IntConstants.Get(104688)];
                strArray[IntConstants.Get(104692)] = str;
                strArray[IntConstants.Get(104696)] = StringResources.GetString(712090);
                strArray[IntConstants.Get(104700)] = starttime;
                strArray[IntConstants.Get(104704)] = StringResources.GetString(221000);
                strArray[IntConstants.Get(104708)] = endtime;
                strArray[IntConstants.Get(104712)] = StringResources.GetString(221033);
                str = string.Concat(strArray);
            }
            // Counting reads every matching row, because count is taken from Rows.Count.
            count = Holders.DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(712145), str)).Tables[IntConstants.Get(104716)].Rows.Count;
            DbHelperSQL helperOraOleDb = Holders.DtHelper.GetWebSQLHelper(DBName);
            string cmdText = StringResources.GetString(712260);
            object[] paras = new object[IntConstants.Get(104720)];
            paras[IntConstants.Get(104724)] = pagesize;
            paras[IntConstants.Get(104728)] = str;
            paras[IntConstants.Get(104732)] = page;
            paras[IntConstants.Get(104736)] = str;
            return helperOraOleDb.Query(string.Format(cmdText, paras)).Tables[IntConstants.Get(104740)];
        }

        /// <summary>
        /// Follows the same count-then-page pattern as ShowCusAttendanceList, but the date range
        /// goes into str first, followed by btypeid and loginid, using different resource
        /// fragments.
        /// </summary>
        public override DataTable ShowCusPhotoList(int pagesize, int page, string begindate, string enddate, string btypeid, string loginid, ref int count, string DBName)
        {
            string str = "";
            if ((string.IsNullOrEmpty(begindate) ? IntConstants.Get(104748) : ((string.IsNullOrEmpty(enddate) ? 1 : 0) == IntConstants.Get(104744) ? 1 : 0)) != 0)
            {
                string[] strArray = new string[IntConstants.Get(104752)];
                strArray[IntConstants.Get(104756)] = str;
                strArray[IntConstants.Get(104760)] = StringResources.GetString(713786);
                strArray[IntConstants.Get(104764)] = begindate;
                strArray[IntConstants.Get(104768)] = StringResources.GetString(221000);
                strArray[IntConstants.Get(104772)] = enddate;
                strArray[IntConstants.Get(104776)] = StringResources.GetString(221033);
                str = string.Concat(strArray);
            }
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(104780))
            {
                str = str + StringResources.GetString(713839) + btypeid + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(104784))
            {
                str = str + StringResources.GetString(713878) + loginid + StringResources.GetString(18361);
            }
            // The whole filtered set is fetched only to count its rows before the page query runs.
            count = Holders.DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(713913), str)).Tables[IntConstants.Get(104788)].Rows.Count;
            DbHelperSQL helperOraOleDb = Holders.DtHelper.GetWebSQLHelper(DBName);
            string cmdText = StringResources.GetString(715001);
            object[] paras = new object[IntConstants.Get(104792)];
            paras[IntConstants.Get(104796)] = pagesize;
            paras[IntConstants.Get(104800)] = str;
            paras[IntConstants.Get(104804)] = page;
            paras[IntConstants.Get(104808)] = str;
            return helperOraOleDb.Query(string.Format(cmdText, paras)).Tables[IntConstants.Get(104812)];
        }
    }
}
