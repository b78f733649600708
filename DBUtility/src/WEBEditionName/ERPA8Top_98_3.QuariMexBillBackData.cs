/*
 * Returns one page of bill-back rows plus the total row count, using three queries on the database
 * named by DBName. The first query reads a settings table whose rows each carry a kind and a
 * second field. From those rows the method either takes a default column list and filter, or
 * builds a filter by appending one fragment per matching row. The bill condition from BillCode,
 * the column list and that filter then feed a count query, which sets Total, and a paging query,
 * which gives the returned table.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        public override DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref Int32 Total, int Page, int PageSize, string DBName)
        {
            DataTable dt = new DataTable();
            DataTable dtSum = new DataTable();
            string strCondition = "";
            string strTemp = "";
            string strTemp2 = "";
            string strSum = "";
            string sumCol = "";
            int? timeout = default(int?);
            // The bill condition is added only on one outcome of this test, and single quotes in
            // BillCode are doubled so it can sit inside a quoted literal. When the branch is not
            // taken, strCondition stays empty and both later queries run with no bill condition.
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(76700)) //表示为指定单
            {
                strCondition = strCondition + SingleArgFormatter.Format(StringResources.GetString(1307417), BillCode.Replace("'", "''"));
            }

            // Each query opens its own context and disposes it in finally, so the connection is
            // released even when the query throws. The settings query closes before the data
            // queries open a second context.
            DbContext db = DbConnectionProvider.Default.Create(DBName);
            try
            {
                strTemp = string.Format(StringResources.GetString(1307474), new object[IntConstants.Get(76704)]);
                timeout = null;
                dtSum = DataTableQueryRunner.Query(db, strTemp, null, null, timeout, (CommandType)IntConstants.Get(76708));
            }
            finally
            {
                if (db != null) db.Dispose();
            }

            // With no settings rows both data queries are skipped: the empty table created at the
            // start is returned, and Total keeps whatever value the caller passed in.
            if (dtSum.Rows.Count > IntConstants.Get(76712))
            {
                var firstRow = dtSum.Rows[IntConstants.Get(76716)];
                string firstKind = ObjectTextFormatter.Format(firstRow[StringResources.GetString(119713)]);
                // When the first row is of one kind, the branch depends on the row count. For any
                // other first kind it depends only on a fixed constant, so the settings rows
                // affect the choice only in the first case.
                bool useDefault = !(firstKind == StringResources.GetString(24413))
                    ? IntConstants.Get(76724) != 0
                    : dtSum.Rows.Count == IntConstants.Get(76720);
                if (useDefault)
                {
                    sumCol = StringResources.GetString(1307636);
                    strSum = string.Format(StringResources.GetString(1307659), new object[IntConstants.Get(76728)]);
                }
                else
                {
                    sumCol = StringResources.GetString(1307696);
                    // Each settings row of one of three kinds appends one fragment, picked by
                    // whether its second field equals a given value. Rows of other kinds add
                    // nothing, and row order sets fragment order.
                    for (int rowIndex = IntConstants.Get(76732); rowIndex < dtSum.Rows.Count; rowIndex += IntConstants.Get(76760))
                    {
                        var row = dtSum.Rows[rowIndex];
                        string kind = ObjectTextFormatter.Format(row[StringResources.GetString(119713)]);
                        if (kind == StringResources.GetString(24345))
                        {
                            if (ObjectTextFormatter.Format(row[StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1307717), new object[IntConstants.Get(76736)]);
                            }
                            else
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1307794), new object[IntConstants.Get(76740)]);
                            }
                        }
                        if (kind == StringResources.GetString(24467))
                        {
                            if (ObjectTextFormatter.Format(row[StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1307873), new object[IntConstants.Get(76744)]);
                            }
                            else
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1307950), new object[IntConstants.Get(76748)]);
                            }
                        }
                        if (kind == StringResources.GetString(24655))
                        {
                            if (ObjectTextFormatter.Format(row[StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1308029), new object[IntConstants.Get(76752)]);
                            }
                            else
                            {
                                strSum = strSum + string.Format(StringResources.GetString(1308112), new object[IntConstants.Get(76756)]);
                            }
                        }
                    }
                    // Only the text before the first occurrence of the separator is kept, so
                    // everything from that point on is dropped.
                    strSum = strSum.Substring(0, strSum.IndexOf(StringResources.GetString(1308195)));
                }

                DbContext pageDb = DbConnectionProvider.Default.Create(DBName);
                try
                {
                    // The count query and the page query receive the same condition, column list
                    // and filter, so Total counts the same rows that paging walks through.
                    string countSql = string.Format(StringResources.GetString(1308200), strCondition, sumCol, strSum);
                    timeout = null;
                    Total = pageDb.ExecuteSingle<Int32>(IntConstants.Get(76764), countSql, null, null, timeout, (CommandType)IntConstants.Get(76768));

                    object[] pageArgs = new object[IntConstants.Get(76772)];
                    pageArgs[IntConstants.Get(76776)] = strCondition;
                    pageArgs[IntConstants.Get(76780)] = sumCol;
                    pageArgs[IntConstants.Get(76784)] = strSum;
                    // The window ends at Page * PageSize, so Page=3 with PageSize=20 ends at row
                    // 60. The start is Page minus a constant, times PageSize, plus a constant.
                    pageArgs[IntConstants.Get(76788)] = (Page - IntConstants.Get(76792)) * PageSize + IntConstants.Get(76796);
                    pageArgs[IntConstants.Get(76800)] = Page * PageSize;
                    strTemp2 = string.Format(StringResources.GetString(1309346), pageArgs);
                    timeout = null;
                    dt = DataTableQueryRunner.Query(pageDb, strTemp2, null, null, timeout, (CommandType)IntConstants.Get(76804));
                }
                finally
                {
                    if (pageDb != null) pageDb.Dispose();
                }
            }
            // dt holds the page result only when the settings table had rows; otherwise it is
            // still the empty table from the start.
            return dt;
        }
    }
}
