/*
 * Serves paged lookups and existence checks for dispatch bills. Each method opens a DbContext from
 * DbConnectionProvider for the given database name and disposes it in a finally block. Query text,
 * filter fragments, comparison values and table indexes are fetched at run time from
 * StringResources and IntConstants by numeric key, so the SQL cannot be read from this code alone.
 * The paged methods run through ProcedureTablesRunner.ExecuteDataSet, taking a total from one
 * result table and rows from another. The two Judge methods run a single-integer query through
 * DapperExtensions.ExecuteSingle and turn the count into a bool.
 */
using Holders;
using Model;
using System;
using System.Data;
using System.Linq;
using Model.JsonClass;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// BillCode is appended to a resource string to form the single parameter value, while the
        /// page window is formatted into the query text itself.
        /// </summary>
        public override DataTable GetQuariMexBillByBillCode(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            var parm = new ParameterSet<string>(StringResources.GetString(139251) + BillCode);

            var dataWhere = "";

            // The where fragment is added only when BillCode's emptiness flag (1 for null or
            // empty, 0 otherwise) equals the looked-up constant.
            if ((string.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(76948))
            {
                dataWhere = dataWhere + StringResources.GetString(1314407);
            }

            DbContext dd = DbConnectionProvider.Default.Create(DBName);
            try
            {
                // The window runs from (Page - k1) * PageSize + k2 to Page * PageSize, where k1
                // and k2 are looked-up constants; e.g. with PageSize 20 and Page 3 the upper bound
                // is 60. dataWhere fills the third format slot.
                var sql = string.Format(StringResources.GetString(1314470), (Page - IntConstants.Get(76952)) * PageSize + IntConstants.Get(76956), Page * PageSize, dataWhere);
                int? timeout = null;
                timeout = null;
                DataTable[] ds = ProcedureTablesRunner.ExecuteDataSet(dd, sql, parm, null, timeout, (CommandType)IntConstants.Get(76960));
                // The data is read only when the runner returns more tables than a looked-up
                // threshold. In that case, Total and the rows come from tables chosen by constant
                // indexes; otherwise an empty table is returned and Total keeps its incoming
                // value.
                if (ds.Count() > IntConstants.Get(76964))
                {
                    Total = Convert.ToInt32(ds[IntConstants.Get(76968)].Rows[IntConstants.Get(76972)][IntConstants.Get(76976)]);
                    return ds[IntConstants.Get(76980)];
                }
                else
                {
                    return new DataTable();
                }
            }
            finally
            {
                if (dd != null)
                {
                    dd.Dispose();
                }
            }
        }

        /// <summary>
        /// Paged like GetQuariMexBillByBillCode, but Result starts as an empty DataTable and is
        /// replaced only when enough result tables arrive.
        /// </summary>
        public override DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total)
        {
            var dataWhere = string.Empty;
            var sql = string.Empty;

            DataTable Result = new DataTable();

            DataTable[] ds = new DataTable[IntConstants.Get(76984)];

            // The argument array is created at a looked-up length and never filled, so every
            // element is null and each placeholder renders as empty text.
            var BillTypes = string.Format(StringResources.GetString(1324026), new object[IntConstants.Get(76988)]);

            // The user filter is added only when dispatchUserID's emptiness flag matches the
            // constant. Single quotes are doubled first, so a'b becomes a''b.
            if ((string.IsNullOrEmpty(dispatchUserID) ? 1 : 0) == IntConstants.Get(76992))
            {
                var userID = dispatchUserID.Replace("'", "''");
                dataWhere = dataWhere + SingleArgFormatter.Format(StringResources.GetString(1146247), userID);
            }
            // The nested condition yields a constant when dispatchDate_Begin is null or empty.
            // Otherwise it yields 1 if End's emptiness flag equals another constant, and 0 if not.
            // A non-zero result adds the date filter. Both dates have their quotes doubled, and a
            // null date stays null, so string.Format prints it as empty.
            if ((string.IsNullOrEmpty(dispatchDate_Begin) ? IntConstants.Get(77000) : ((string.IsNullOrEmpty(dispatchDate_End) ? 1 : 0) == IntConstants.Get(76996) ? 1 : 0)) != 0)
            {
                var dateBegin = dispatchDate_Begin == null ? null : dispatchDate_Begin.Replace("'", "''");
                var dateEnd = dispatchDate_End == null ? null : dispatchDate_End.Replace("'", "''");
                dataWhere = dataWhere + string.Format(StringResources.GetString(1324852), dateBegin, dateEnd);
            }

            DbContext dd = DbConnectionProvider.Default.Create(dBName);
            try
            {
                var format = StringResources.GetString(1325160);
                // The slots are chosen by constant indexes and hold the window start, the window
                // end (page * pageSize), dataWhere and BillTypes.
                object[] args = new object[IntConstants.Get(77004)];
                args[IntConstants.Get(77008)] = (page - IntConstants.Get(77012)) * pageSize + IntConstants.Get(77016);
                args[IntConstants.Get(77020)] = page * pageSize;
                args[IntConstants.Get(77024)] = dataWhere;
                args[IntConstants.Get(77028)] = BillTypes;
                sql = string.Format(format, args);
                int? timeout = null;
                timeout = null;
                ds = ProcedureTablesRunner.ExecuteDataSet(dd, sql, null, null, timeout, (CommandType)IntConstants.Get(77032));
                if (ds.Count() > IntConstants.Get(77036))
                {
                    total = Convert.ToInt32(ds[IntConstants.Get(77040)].Rows[IntConstants.Get(77044)][IntConstants.Get(77048)]);
                    Result = ds[IntConstants.Get(77052)];
                }
            }
            finally
            {
                if (dd != null)
                {
                    dd.Dispose();
                }
            }
            return Result;
        }

        /// <summary>
        /// The query is a resource string formatted with a null-filled argument array. The returned
        /// bool is one of two looked-up constants compared with zero, chosen by whether the count
        /// exceeds a threshold.
        /// </summary>
        public override bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName)
        {
            DbContext dd = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var flag = IntConstants.Get(77060);
                var sql = string.Format(StringResources.GetString(1331888), new object[IntConstants.Get(77064)]);
                int? timeout = null;
                timeout = null;

                var Count = DapperExtensions.ExecuteSingle<int>(dd, flag, sql, null, null, timeout, (CommandType)IntConstants.Get(77068));
                if (Count > IntConstants.Get(77072))
                {
                    return IntConstants.Get(77076) != 0;
                }
                else
                {
                    return IntConstants.Get(77080) != 0;
                }
            }
            finally
            {
                if (dd != null)
                {
                    dd.Dispose();
                }
            }
        }

        /// <summary>
        /// WorkflowID is compared with five resource strings in order. The first match sets both
        /// where fragments, and no match leaves both empty. The last three branches share one
        /// NoDispatchBillWhere fragment while their WhereCase differs.
        /// </summary>
        public override bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName)
        {
            DbContext dd = DbConnectionProvider.Default.Create(DBName);
            try
            {
                var WhereCase = "";
                var NoDispatchBillWhere = "";
                if (WorkflowID == StringResources.GetString(1337590))
                {
                    WhereCase = WhereCase + StringResources.GetString(1337625);
                    NoDispatchBillWhere = NoDispatchBillWhere + StringResources.GetString(1337625);
                }
                else if (WorkflowID == StringResources.GetString(1337672))
                {
                    WhereCase = WhereCase + StringResources.GetString(1337693);
                    NoDispatchBillWhere = NoDispatchBillWhere + StringResources.GetString(1337693);
                }
                else if (WorkflowID == StringResources.GetString(1337740))
                {
                    WhereCase = WhereCase + StringResources.GetString(1337763);
                    NoDispatchBillWhere = NoDispatchBillWhere + StringResources.GetString(1337810);
                }
                else if (WorkflowID == StringResources.GetString(1337863))
                {
                    WhereCase = WhereCase + StringResources.GetString(1337896);
                    NoDispatchBillWhere = NoDispatchBillWhere + StringResources.GetString(1337810);
                }
                else if (WorkflowID == StringResources.GetString(1337943))
                {
                    WhereCase = WhereCase + StringResources.GetString(1337966);
                    NoDispatchBillWhere = NoDispatchBillWhere + StringResources.GetString(1337810);
                }

                // WhereCase and NoDispatchBillWhere fill format slots 0 and 1. The count is then
                // mapped to a bool in the same way as in JudgeHaveUnComDispatchBill.
                string sql = string.Format(StringResources.GetString(1338027), WhereCase, NoDispatchBillWhere);
                var flag = IntConstants.Get(77084);
                int? timeout = null;
                timeout = null;
                var Count = DapperExtensions.ExecuteSingle<int>(dd, flag, sql, null, null, timeout, (CommandType)IntConstants.Get(77088));
                if (Count > IntConstants.Get(77092))
                {
                    return IntConstants.Get(77096) != 0;
                }
                else
                {
                    return IntConstants.Get(77100) != 0;
                }
            }
            finally
            {
                if (dd != null)
                {
                    dd.Dispose();
                }
            }
        }
    }
}
