/*
 * Builds filter text, runs a count query and a page query against the database named by DBName,
 * and returns the page rows as a DataTable while writing the count into a ref argument. SQL
 * templates and array indexes come from StringResources and IntConstants lookups, and formatted
 * fragments are joined into a where string before being placed into those templates. The second
 * method first reads a set of layer rows on its own connection, turns them into a prefix and a
 * filter fragment, then opens a fresh connection for the count and page queries. Each connection
 * is disposed in a finally block.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID, ref int total, int page, int pageSize, string DBName)
        {
            DataTable result = new DataTable();

            string where = "";
            // IsUserPower yields a fragment for this database; its emptiness flag (1 if empty, 0
            // otherwise) is compared against a constant, and on a match the fragment is wrapped
            // between two resource strings.
            string libraryFilter = this.IsUserPower(DBName);
            if ((string.IsNullOrEmpty(libraryFilter) ? 1 : 0) == IntConstants.Get(216336))
            {
                where = where + StringResources.GetString(2281250) + libraryFilter + StringResources.GetString(18361);
            }
            where = where + this.StrConverToWhereLikes(IntConstants.Get(216340) != 0, StringResources.GetString(1296681), ktypeID);

            // Create is called outside the try, so if it throws there is nothing to dispose; once
            // created, the context is disposed even when a query fails.
            DbContext context = DbConnectionProvider.Default.Create(DBName);

            string countSql, pageSql;
            int? commandTimeout = null;
            try
            {
                countSql = string.Format(StringResources.GetString(3793070), where);
                commandTimeout = null;
                // total is assigned before the page query runs, so a failing page query still
                // leaves the count written to the caller's variable.
                total = Convert.ToInt32(DapperExtensions.ExecuteSingle<int>(context, IntConstants.Get(216344), countSql, null, null, commandTimeout, (CommandType)IntConstants.Get(216348)));

                // The upper row bound is page * pageSize, e.g. page 3 with pageSize 20 gives 60;
                // the lower bound is computed from page minus a constant, times pageSize, plus
                // another constant.
                pageSql = string.Format(StringResources.GetString(3797642), where, (page - IntConstants.Get(216352)) * pageSize + IntConstants.Get(216356), page * pageSize);
                commandTimeout = null;
                result = DataTableQueryRunner.Query(context, pageSql, null, null, commandTimeout, (CommandType)IntConstants.Get(216360));
            }
            finally
            {
                if (context != null) { context.Dispose(); }
            }
            return result;
        }

        public override DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            DataTable result = new DataTable();
            DataTable layers = new DataTable();

            string where = "";
            string layerSql = "";
            string pageSql = "";
            string layerFilter = "";
            string prefix = "";
            string suffix = "";
            // BillCode enters the where text only when the emptiness check matches, with each
            // single quote doubled first, so A'B is written as A''B.
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(216364))
            {
                where = where + SingleArgFormatter.Format(StringResources.GetString(2291660), BillCode.Replace("'", "''"));
            }

            DbContext layerContext = DbConnectionProvider.Default.Create(DBName);
            int? commandTimeout = null;
            try
            {
                // The argument array holds only nulls, which string.Format renders as empty text.
                layerSql = string.Format(StringResources.GetString(1307474), new object[IntConstants.Get(216368)]);
                commandTimeout = null;
                layers = DataTableQueryRunner.Query(layerContext, layerSql, null, null, commandTimeout, (CommandType)IntConstants.Get(216372));
            }
            finally
            {
                if (layerContext != null) { layerContext.Dispose(); }
            }

            // When this check fails, no count or page query runs: the empty table from the start
            // is returned and Total keeps the caller's value.
            if (layers.Rows.Count > IntConstants.Get(216376))
            {
                string firstKind = Convert.ToString(layers.Rows[IntConstants.Get(216380)][StringResources.GetString(119713)]);
                // If the first row's kind differs from the resource string, the test is decided by
                // a constant alone; otherwise it depends on whether the row count equals a
                // constant.
                if ((!(firstKind == StringResources.GetString(24413))
                        ? IntConstants.Get(216388)
                        : (layers.Rows.Count == IntConstants.Get(216384) ? 1 : 0)) != 0)
                {
                    prefix = StringResources.GetString(2291713);
                    layerFilter = layerFilter + string.Format(StringResources.GetString(3802364), new object[IntConstants.Get(216392)]);
                }
                else
                {
                    prefix = StringResources.GetString(2291803);
                    // Each row's kind is checked against three resource strings; on a match, a
                    // second column picks one of two templates, and the formatted fragment is
                    // appended.
                    for (int index = IntConstants.Get(216396); index < layers.Rows.Count; index += IntConstants.Get(216424))
                    {
                        string kind = Convert.ToString(layers.Rows[index][StringResources.GetString(119713)]);
                        if (kind == StringResources.GetString(24345))
                        {
                            if (Convert.ToString(layers.Rows[index][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(2291818), new object[IntConstants.Get(216400)]);
                            }
                            else
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(2291895), new object[IntConstants.Get(216404)]);
                            }
                        }
                        if (kind == StringResources.GetString(24467))
                        {
                            if (Convert.ToString(layers.Rows[index][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(2291972), new object[IntConstants.Get(216408)]);
                            }
                            else
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(2292047), new object[IntConstants.Get(216412)]);
                            }
                        }
                        if (kind == StringResources.GetString(24655))
                        {
                            if (Convert.ToString(layers.Rows[index][StringResources.GetString(64526)]) == StringResources.GetString(22585))
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(3802397), new object[IntConstants.Get(216416)]);
                            }
                            else
                            {
                                layerFilter = layerFilter + string.Format(StringResources.GetString(3802478), new object[IntConstants.Get(216420)]);
                            }
                        }
                    }
                    // The joined fragments are cut at the first occurrence of a marker string; if
                    // no fragment supplied that marker, IndexOf returns -1 and Substring throws.
                    layerFilter = layerFilter.Substring(0, layerFilter.IndexOf(StringResources.GetString(1308195)));
                }

                // The second context is created only after the layer context is disposed, so this
                // method holds one connection at a time.
                DbContext pageContext = DbConnectionProvider.Default.Create(DBName);
                try
                {
                    // suffix is still empty text here, since nothing in this method assigns it
                    // after its declaration.
                    object[] countArgs = new object[IntConstants.Get(216428)];
                    countArgs[IntConstants.Get(216432)] = where;
                    countArgs[IntConstants.Get(216436)] = prefix;
                    countArgs[IntConstants.Get(216440)] = layerFilter;
                    countArgs[IntConstants.Get(216444)] = suffix;
                    string countSql = string.Format(StringResources.GetString(3802559), countArgs);
                    commandTimeout = null;
                    Total = DapperExtensions.ExecuteSingle<int>(pageContext, IntConstants.Get(216448), countSql, null, null, commandTimeout, (CommandType)IntConstants.Get(216452));

                    object[] pageArgs = new object[IntConstants.Get(216456)];
                    pageArgs[IntConstants.Get(216460)] = where;
                    pageArgs[IntConstants.Get(216464)] = prefix;
                    pageArgs[IntConstants.Get(216468)] = layerFilter;
                    // Same row window as the first method, e.g. Page 2 with PageSize 50 gives an
                    // upper bound of 100.
                    pageArgs[IntConstants.Get(216472)] = (Page - IntConstants.Get(216476)) * PageSize + IntConstants.Get(216480);
                    pageArgs[IntConstants.Get(216484)] = Page * PageSize;
                    pageSql = string.Format(StringResources.GetString(3803703), pageArgs);
                    commandTimeout = null;
                    result = DataTableQueryRunner.Query(pageContext, pageSql, null, null, commandTimeout, (CommandType)IntConstants.Get(216488));
                }
                finally
                {
                    if (pageContext != null) { pageContext.Dispose(); }
                }
            }
            // result is the page table only when the layer query returned enough rows; otherwise
            // it is the empty table created at the start.
            return result;
        }
    }
}
