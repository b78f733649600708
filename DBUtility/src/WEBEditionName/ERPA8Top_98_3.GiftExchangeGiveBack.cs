/*
 * Fetches lookup lists and report rows by running SQL text held in StringResources against the
 * helper that DtHelper.GetWebSQLHelper returns for DBName. Each method returns one table, picked
 * by an IntConstants index. Report filters are built as text fragments: resource text is wrapped
 * around caller values whose single quotes are doubled, and the fragments are then placed into a
 * resource template with string.Format. The paged report runs a count query first and a page query
 * second, and both get the same four fragments. The ticket list also rewrites one column in place
 * before it returns.
 */
using System;
using System.Collections;
using System.Data;
using DBUtility; // For DbHelperSQL
using Holders;
using static Model.Web_Query; // For Query_ classes

namespace DBUtility.WEBEditionName {

    #region [class] ERPA8Top_98_3
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName {

        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetEmployeeSelectN(string DBName) 
        {
            // Runs a fixed query that takes no arguments and returns the table at the constant
            // index; DBName only picks the database.
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(241439)).Tables[IntConstants.Get(42088)];

        }

        /// <summary>
        /// 获取卡劵发出退货统计表
        /// </summary>
        /// <param name="qsg"></param>
        /// <returns></returns>
        public override DataTable GetSaleGiftExchangeGiveBackReportDetails(Query_SaleGiftExchangeGiveBackReport qsg, string DBName)
        {
            string Where = "";
            string exchangeWhere = "";
            string detailWhere = "";
            string aggregateWhere = "";

            // Whether the date filter is built depends on BeginDate first. When BeginDate is
            // empty, the answer rests only on whether a constant is non-zero. Otherwise an
            // emptiness flag for EndDate (1 if empty, 0 if not) is compared with another constant.
            // Both dates go into the same pair of fragments, so they are used together or not at
            // all.
            if (string.IsNullOrEmpty(qsg.BeginDate)
                ? IntConstants.Get(42096) != 0
                : (string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == IntConstants.Get(42092))
            {
                string[] whereParts = new string[IntConstants.Get(42100)];
                whereParts[IntConstants.Get(42104)] = Where;
                whereParts[IntConstants.Get(42108)] = StringResources.GetString(241571);
                // Null becomes an empty string and each single quote is doubled, so a value a'b is
                // written as a''b inside the SQL literal that the surrounding resource text opens
                // and closes.
                whereParts[IntConstants.Get(42112)] = (qsg.BeginDate ?? "").Replace("'", "''");
                whereParts[IntConstants.Get(42116)] = StringResources.GetString(160466);
                whereParts[IntConstants.Get(42120)] = (qsg.EndDate ?? "").Replace("'", "''");
                whereParts[IntConstants.Get(42124)] = StringResources.GetString(18361);
                Where = string.Concat(whereParts);

                // The aggregate fragment repeats the same date range behind a different leading
                // resource string, so the range can be applied at a second point in the template.
                string[] aggregateWhereParts = new string[IntConstants.Get(42128)];
                aggregateWhereParts[IntConstants.Get(42132)] = aggregateWhere;
                aggregateWhereParts[IntConstants.Get(42136)] = StringResources.GetString(241626);
                aggregateWhereParts[IntConstants.Get(42140)] = (qsg.BeginDate ?? "").Replace("'", "''");
                aggregateWhereParts[IntConstants.Get(42144)] = StringResources.GetString(160466);
                aggregateWhereParts[IntConstants.Get(42148)] = (qsg.EndDate ?? "").Replace("'", "''");
                aggregateWhereParts[IntConstants.Get(42152)] = StringResources.GetString(18361);
                aggregateWhere = string.Concat(aggregateWhereParts);
            }
            // The fragment is appended only when the emptiness flag (1 for null or empty, 0
            // otherwise) equals the constant; the product filter below uses the same test.
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == IntConstants.Get(42156))
            {
                detailWhere = detailWhere + StringResources.GetString(241683) + ((qsg.ETypeID ?? "").Replace("'", "''")) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == IntConstants.Get(42160))
            {
                // This fragment ends with a different closing resource string from the employee
                // and date fragments.
                exchangeWhere = exchangeWhere + StringResources.GetString(241726) + ((qsg.PtypeID ?? "").Replace("'", "''")) + StringResources.GetString(222094);
            }
            DbHelperSQL _DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            string sqlTemplate = StringResources.GetString(241773);
            // Slots are filled in the order Where, detailWhere, aggregateWhere, exchangeWhere. A
            // filter that was not built is passed as an empty string, so its slot adds nothing to
            // the SQL.
            object[] sqlArgs = new object[IntConstants.Get(42164)];
            sqlArgs[IntConstants.Get(42168)] = Where;
            sqlArgs[IntConstants.Get(42172)] = detailWhere;
            sqlArgs[IntConstants.Get(42176)] = aggregateWhere;
            sqlArgs[IntConstants.Get(42180)] = exchangeWhere;
            return _DbHelperSQL.Query(string.Format(sqlTemplate, sqlArgs)).Tables[IntConstants.Get(42184)];
        }

        /// <summary>
        /// 获取会员卡劵发退货统计表（新）
        /// </summary>
        /// <param name="qsg"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetSaleGiftExchangeGiveBackReport(Query_SaleGiftExchangeGiveBackReport qsg, int pageSize, int page, ref int count, string DBName)
        {
            string Where = "";
            string detailWhere = "";
            string exchangeWhere = "";
            string aggregateWhere = "";

            if (string.IsNullOrEmpty(qsg.BeginDate)
                ? IntConstants.Get(42192) != 0
                : (string.IsNullOrEmpty(qsg.EndDate) ? 1 : 0) == IntConstants.Get(42188))
            {
                string[] whereParts = new string[IntConstants.Get(42196)];
                whereParts[IntConstants.Get(42200)] = Where;
                whereParts[IntConstants.Get(42204)] = StringResources.GetString(241571);
                whereParts[IntConstants.Get(42208)] = (qsg.BeginDate ?? "").Replace("'", "''");
                whereParts[IntConstants.Get(42212)] = StringResources.GetString(160466);
                whereParts[IntConstants.Get(42216)] = (qsg.EndDate ?? "").Replace("'", "''");
                whereParts[IntConstants.Get(42220)] = StringResources.GetString(18361);
                Where = string.Concat(whereParts);

                string[] aggregateWhereParts = new string[IntConstants.Get(42224)];
                aggregateWhereParts[IntConstants.Get(42228)] = aggregateWhere;
                aggregateWhereParts[IntConstants.Get(42232)] = StringResources.GetString(241626);
                aggregateWhereParts[IntConstants.Get(42236)] = (qsg.BeginDate ?? "").Replace("'", "''");
                aggregateWhereParts[IntConstants.Get(42240)] = StringResources.GetString(160466);
                aggregateWhereParts[IntConstants.Get(42244)] = (qsg.EndDate ?? "").Replace("'", "''");
                aggregateWhereParts[IntConstants.Get(42248)] = StringResources.GetString(18361);
                aggregateWhere = string.Concat(aggregateWhereParts);
            }
            if ((string.IsNullOrEmpty(qsg.ETypeID) ? 1 : 0) == IntConstants.Get(42252))
            {
                // The employee and product fragments in the paged report use different resource
                // strings from the ones in the details report, so editing one method does not
                // change the other.
                detailWhere = detailWhere + StringResources.GetString(248273) + ((qsg.ETypeID ?? "").Replace("'", "''")) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(qsg.PtypeID) ? 1 : 0) == IntConstants.Get(42256))
            {
                exchangeWhere = exchangeWhere + StringResources.GetString(248312) + ((qsg.PtypeID ?? "").Replace("'", "''")) + StringResources.GetString(160663);
            }
            DbHelperSQL _DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            string countTemplate = StringResources.GetString(248361);
            object[] countArgs = new object[IntConstants.Get(42260)];
            countArgs[IntConstants.Get(42264)] = Where;
            countArgs[IntConstants.Get(42268)] = exchangeWhere;
            countArgs[IntConstants.Get(42272)] = aggregateWhere;
            countArgs[IntConstants.Get(42276)] = detailWhere;
            // count is the number of rows the count template returns, not a value read from a
            // cell. It matches the report size only when that query yields one row per record.
            count = _DbHelperSQL.Query(string.Format(countTemplate, countArgs)).Tables[IntConstants.Get(42280)].Rows.Count;
            string pageTemplate = StringResources.GetString(255171);
            // The page template gets the four fragments in a different order from the details
            // template (Where, exchangeWhere, aggregateWhere, detailWhere), plus the raw page
            // number and page size. Any offset arithmetic happens inside the SQL text.
            object[] pageArgs = new object[IntConstants.Get(42284)];
            pageArgs[IntConstants.Get(42288)] = Where;
            pageArgs[IntConstants.Get(42292)] = exchangeWhere;
            pageArgs[IntConstants.Get(42296)] = aggregateWhere;
            pageArgs[IntConstants.Get(42300)] = detailWhere;
            pageArgs[IntConstants.Get(42304)] = page;
            pageArgs[IntConstants.Get(42308)] = pageSize;
            string sqlString = string.Format(pageTemplate, pageArgs);
            return DtHelper.GetWebSQLHelper(DBName).Query(sqlString).Tables[IntConstants.Get(42312)];
        }

        /// <summary>
        /// 获取类型名列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPtypeSelect(string DBName)
        {
            return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(269741)).Tables[IntConstants.Get(42316)];
        }
        /// <summary>
        /// 获取彩票列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelrator_LotteryTicketType(int pageSize, int page, string ticketType, string DBName)
        {
            DbHelperSQL _DbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            // The query is joined by concatenation, alternating resource text with four integers:
            // page size, a unit flag, page number and a filter flag. ticketType itself never
            // enters the SQL; only the flags chosen from it do.
            string[] sqlQueryParams2 = new string[IntConstants.Get(42320)]; //构建查询语句
            sqlQueryParams2[IntConstants.Get(42324)] = StringResources.GetString(151751);
            sqlQueryParams2[IntConstants.Get(42328)] = pageSize.ToString();
            sqlQueryParams2[IntConstants.Get(42332)] = StringResources.GetString(269866);
            int unitIndex = IntConstants.Get(42336);
            int unitFlag;
            // ticketType is compared exactly with one resource string. A match picks one constant,
            // and anything else, null included, picks the other. The same test decides filterFlag
            // below.
            if (!(ticketType == StringResources.GetString(270864)))
            {
                unitFlag = IntConstants.Get(42340);
            }
            else
            {
                unitFlag = IntConstants.Get(42344);
            }
            sqlQueryParams2[unitIndex] = unitFlag.ToString();
            sqlQueryParams2[IntConstants.Get(42348)] = StringResources.GetString(270875);
            sqlQueryParams2[IntConstants.Get(42352)] = page.ToString();
            sqlQueryParams2[IntConstants.Get(42356)] = StringResources.GetString(270944);
            int filterIndex = IntConstants.Get(42360);
            int filterFlag = (ticketType == StringResources.GetString(270864)) ? IntConstants.Get(42368) : IntConstants.Get(42364);
            sqlQueryParams2[filterIndex] = filterFlag.ToString();
            sqlQueryParams2[IntConstants.Get(42372)] = StringResources.GetString(271118);
            DataTable result2 = _DbHelperSQL.Query(string.Concat(sqlQueryParams2)).Tables[IntConstants.Get(42376)];
            // The rows are walked with an explicit enumerator, which is disposed in finally when
            // it is disposable, just as a foreach loop would do.
            IEnumerator rows = result2.Rows.GetEnumerator();
            try
            {
                while (rows.MoveNext())
                {
                    DataRow eid = (DataRow)rows.Current;
                    string columnName = StringResources.GetString(271197);
                    // Convert.ToString turns DBNull into an empty string, so an empty cell is
                    // trimmed to empty text instead of throwing.
                    string unitValue = Convert.ToString(eid[StringResources.GetString(271197)]);
                    char[] firstChars = new char[IntConstants.Get(42380)];
                    firstChars[IntConstants.Get(42384)] = (char)IntConstants.Get(42388);
                    // Two TrimEnd passes run in a fixed order, and each removes every trailing
                    // copy of its one character. With first character x and second y, 5yx becomes
                    // 5y and then 5. But 5xy becomes only 5x, because the x is exposed after its
                    // own pass has already run.
                    string trimmedValue = unitValue.TrimEnd(firstChars);
                    char[] secondChars = new char[IntConstants.Get(42392)];
                    secondChars[IntConstants.Get(42396)] = (char)IntConstants.Get(42400);
                    // The trimmed text is written back into the same column, so the caller
                    // receives the altered values, not the stored ones.
                    eid[columnName] = trimmedValue.TrimEnd(secondChars);
                }
            }
            finally
            {
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return result2;
        }
        /// <summary>
        /// 获取收款账户列表
        /// </summary>
        /// <param name="TypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCollectionAccount(string TypeID, string DBName)
        {
            string subQueryOrderWhere = "";
            // The account type filter uses the same flag-versus-constant test as the report
            // filters, with single quotes in TypeID doubled.
            if ((string.IsNullOrEmpty(TypeID) ? 1 : 0) == IntConstants.Get(42404))
            {
                subQueryOrderWhere = subQueryOrderWhere + StringResources.GetString(271220) + ((TypeID ?? "").Replace("'", "''")) + StringResources.GetString(18361);
            }
            // The fragment fills the template's only slot; when the filter was not built, the
            // template runs with an empty string there.
            return DtHelper.GetWebSQLHelper(DBName).Query(string.Format(StringResources.GetString(271253), subQueryOrderWhere)).Tables[IntConstants.Get(42408)];
        }

    }
    #endregion [class] ERPA8Top_98_3
}
