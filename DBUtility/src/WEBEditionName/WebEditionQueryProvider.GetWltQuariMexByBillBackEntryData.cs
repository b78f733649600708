/*
 * Returns one page of bill-back entry rows and sets Total to the count from a matching count
 * query. A status query first decides the filter: either a single fixed fragment, or fragments
 * built per row from its member column and signed column. The bill-code fragment, the chosen
 * header text, the status filter and the area code then fill a count query and a page query. Each
 * query is formatted from stored SQL text and run on a fresh context for DBName.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            DataTable dtUnStorageUnionLiBang = new DataTable();
            DataTable dtWltLiBang = new DataTable();
            string YLiBangCode = "";
            string SQLStr = "";
            string SQLWhere = "";
            string ydbh = "";
            // AreaCode keeps this resource value only on the multi-status path; the simple path
            // clears it.
            string AreaCode = StringResources.GetString(2291621);

            // The bill-code fragment is added only when the null-or-empty test, taken as 1 or 0,
            // equals the stored constant. Single quotes in the code are doubled first.
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(118360))
            {
                string safeBillCode = BillCode == null ? null : BillCode.Replace("'", "''");
                YLiBangCode = YLiBangCode + string.Format(StringResources.GetString(2291660), safeBillCode);
            }

            // The context is disposed in the finally block even when the status query throws.
            DbContext mydb = DbConnectionProvider.Default.Create(DBName);
            int? commandTimeout = null;

            try
            {
                // The format arguments are a new array of the stored length, and all of its slots
                // are null.
                SQLStr = string.Format(StringResources.GetString(1307474), new object[IntConstants.Get(118364)]);
                commandTimeout = null;
                dtWltLiBang = DataTableQueryRunner.Query(mydb, SQLStr, null, null, commandTimeout, (CommandType)IntConstants.Get(118368));
            }
            finally
            {
                if (mydb != null)
                {
                    mydb.Dispose();
                }
            }

            // When the status table does not exceed the stored row count, no count or page query
            // runs. The method then returns an empty table, and Total keeps the caller's value.
            if (dtWltLiBang.Rows.Count > IntConstants.Get(118372))
            {
                // The simple branch is chosen by comparing the first row's member column with one
                // resource value and, when they match, by the row count. Otherwise fragments are
                // built per row.
                if ((!(Convert.ToString(dtWltLiBang.Rows[IntConstants.Get(118376)][StringResources.GetString(119713)]) == StringResources.GetString(24413))
                    ? IntConstants.Get(118384)
                    : (dtWltLiBang.Rows.Count == IntConstants.Get(118380) ? 1 : 0)) != 0)
                {
                    ydbh = StringResources.GetString(2291713);
                    AreaCode = "";

                    SQLWhere = SQLWhere + string.Format(StringResources.GetString(2291738), new object[IntConstants.Get(118388)]);
                }
                else
                {
                    ydbh = StringResources.GetString(2291803);

                    // Each row of one of three member types appends a fragment, chosen by whether
                    // its signed column equals the resource flag; other rows add nothing.
                    for (int i = IntConstants.Get(118392); i < dtWltLiBang.Rows.Count; i += IntConstants.Get(118420))
                    {
                        if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24345))
                        {
                            if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2291818), new object[IntConstants.Get(118396)]);
                            }
                            else
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2291895), new object[IntConstants.Get(118400)]);
                            }
                        }

                        if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24467))
                        {
                            if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2291972), new object[IntConstants.Get(118404)]);
                            }
                            else
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2292047), new object[IntConstants.Get(118408)]);
                            }
                        }

                        if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(119713)]) == StringResources.GetString(24655))
                        {
                            if (Convert.ToString(dtWltLiBang.Rows[i][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2292124), new object[IntConstants.Get(118412)]);
                            }
                            else
                            {
                                SQLWhere = SQLWhere + string.Format(StringResources.GetString(2292205), new object[IntConstants.Get(118416)]);
                            }
                        }
                    }

                    // Keeps only the text before the first separator, so at least one appended
                    // fragment must contain it. If none does, IndexOf returns -1 and Substring
                    // throws ArgumentOutOfRangeException.
                    SQLWhere = SQLWhere.Substring(0, SQLWhere.IndexOf(StringResources.GetString(1308195)));
                }

                // A second context serves both the count query and the page query, and it is
                // disposed in the finally block.
                DbContext pageDb = DbConnectionProvider.Default.Create(DBName);

                try
                {
                    object[] countArgs = new object[IntConstants.Get(118424)];
                    countArgs[IntConstants.Get(118428)] = YLiBangCode;
                    countArgs[IntConstants.Get(118432)] = ydbh;
                    countArgs[IntConstants.Get(118436)] = SQLWhere;
                    countArgs[IntConstants.Get(118440)] = AreaCode;
                    // The count query and the page query receive the same bill-code, header,
                    // filter and area-code values, so both are built on the same filter.
                    SQLStr = string.Format(StringResources.GetString(2292286), countArgs);

                    commandTimeout = null;
                    // Total is set before the page query runs, so the caller sees the count even
                    // if the page query then throws.
                    Total = DBHelpers.DapperExtensions.ExecuteSingle<int>(pageDb, IntConstants.Get(118444), SQLStr, null, null, commandTimeout, (CommandType)IntConstants.Get(118448));

                    object[] pageArgs = new object[IntConstants.Get(118452)];
                    pageArgs[IntConstants.Get(118456)] = YLiBangCode;
                    pageArgs[IntConstants.Get(118460)] = ydbh;
                    pageArgs[IntConstants.Get(118464)] = SQLWhere;
                    // The row window's upper bound is Page * PageSize; for example, page 3 of size
                    // 20 gives 60. The lower bound is derived from Page and PageSize with stored
                    // offsets.
                    pageArgs[IntConstants.Get(118468)] = (Page - IntConstants.Get(118472)) * PageSize + IntConstants.Get(118476);
                    pageArgs[IntConstants.Get(118480)] = Page * PageSize;
                    pageArgs[IntConstants.Get(118484)] = AreaCode;
                    SQLStr = string.Format(StringResources.GetString(2293512), pageArgs);

                    commandTimeout = null;
                    dtUnStorageUnionLiBang = DataTableQueryRunner.Query(pageDb, SQLStr, null, null, commandTimeout, (CommandType)IntConstants.Get(118488));
                }
                finally
                {
                    if (pageDb != null)
                    {
                        pageDb.Dispose();
                    }
                }
            }

            // An empty table comes back when the status query found too few rows.
            return dtUnStorageUnionLiBang;
        }
    }
}
