/*
 * Reads and writes bill and approval data for the phone interface by overriding the base bill
 * access class. Several overrides first turn a login id into a stored name through GetLoginName,
 * and then hand the rewritten values to the base implementation. GetLoginName escapes quotes with
 * EscapeSqlLiteral before joining the id into query text. The other methods build query text or
 * procedure parameters from resource strings and model fields, run them through a per-call
 * DbContext or the web SQL helper, and return a DataTable. Every DbContext opened here is disposed
 * in a finally block, so it is released even when the query throws.
 */
using Model;
using System;
using System.Data;
using Newtonsoft.Json.Linq;
using Model.JsonClass;
using System.Text;
using System.Linq.Expressions;
using System.Data.SqlClient;
using log4net;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Sql;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// LegacyTypeInsertAccess derives from this class, so the login-name rewriting below also
    /// applies to both type insert classes.
    /// </summary>
    class BillDataAccess : BaseBillAccess
    {
        public BillDataAccess()
        {
        }

        /// <summary>
        /// Runs a stored procedure for one bill head and returns its bill table, with a column of
        /// type DataTable that can carry a nested detail table taken from another result set of the
        /// same call.
        /// </summary>
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            string strSql = Billtype.GetBillTypeName(model.DbName, model.BillType);
            DataTable dt = new DataTable();
            DataTable[] dtBacks = new DataTable[Holders.IntConstants.Get(295180)];
            string dtBackBillName = "";
            // The filter text goes into the procedure parameters, so it has to be ready before the
            // parameter object is built.
            string dtWarename = this.GetFilter_BillReport_OperDateToVoucherDate(model.DbName, Holders.StringResources.GetString(5805452), model.BillType);
            object obj = Holders.BillReportQueryParams.Invoke(
                model.ModelName,
                model.BillType,
                model.BillHeadID,
                model.Payment,
                dtWarename
                );
            DbContext beginTransaction = DbConnectionProvider.Default.Create(model.DbName);
            int? timeout = null;
            try
            {
                // The procedure name comes from formatting a resource template with an object
                // array whose entries are all null and whose size comes from a constant.
                dtBackBillName = string.Format(Holders.StringResources.GetString(5851208), new object[Holders.IntConstants.Get(295184)]);
                try
                {
                    timeout = null;
                    // Returns one DataTable per result set; when there are too few sets, dt stays
                    // the empty table created above, so the column handling below still runs on an
                    // empty table.
                    dtBacks = Holders.ProcedureTablesRunner.ExecuteDataSet(beginTransaction, dtBackBillName, obj, null, timeout, (CommandType)Holders.IntConstants.Get(295188));
                    if (dtBacks.Count() > Holders.IntConstants.Get(295192))
                    {
                        dt = dtBacks[Holders.IntConstants.Get(295196)];//返回的单据表
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            finally
            {
                if (beginTransaction != null) beginTransaction.Dispose();
            }
            // The presence flag becomes 0 or 1 and is compared with a constant; on a match, a
            // column typed DataTable is added, and if there are enough rows, one row is seeded
            // with an empty table.
            if ((dt.Columns.Contains(Holders.StringResources.GetString(4353664)) ? 1 : 0) == Holders.IntConstants.Get(295200))
            {
                DataColumn colu = dt.Columns.Add(Holders.StringResources.GetString(4353664), typeof(DataTable));
                if (dt.Rows.Count > Holders.IntConstants.Get(295204))
                {
                    dt.Rows[Holders.IntConstants.Get(295208)][Holders.StringResources.GetString(4353664)] = new DataTable();
                }
            }
            // With too few rows, a constant alone decides; otherwise the result array must be
            // longer than both indexes used, and the checked table must have rows past a
            // threshold, so the indexing into dtBacks stays inside the array.
            bool fillDetail = dt.Rows.Count <= Holders.IntConstants.Get(295212)
                ? Holders.IntConstants.Get(295224) != 0
                : dtBacks.Length > Holders.IntConstants.Get(295216) && dtBacks.Length > Holders.IntConstants.Get(295232) && dtBacks[Holders.IntConstants.Get(295216)].Rows.Count > Holders.IntConstants.Get(295220);
            if (fillDetail)
            {
                // Stores the whole result table as the cell value, so callers read the detail rows
                // as a nested DataTable.
                dt.Rows[Holders.IntConstants.Get(295228)][Holders.StringResources.GetString(4353664)] = dtBacks[Holders.IntConstants.Get(295232)];
            }
            return dt;
        }

        /// <summary>
        /// The enums value picks one of three query prefixes, and the escaped id goes between that
        /// prefix and a shared suffix. ObjectTextFormatter turns the single value returned into
        /// text. If enums matches none of the three, ex stays empty and is still passed to
        /// GetSingle.
        /// </summary>
        public string GetLoginName(string dbName, string loginId, string enums)
        {
            string ex = string.Empty;
            loginId = EscapeSqlLiteral(loginId);
            if (enums == Holders.StringResources.GetString(22588))
            {
                ex = Holders.StringResources.GetString(6668080) + loginId + Holders.StringResources.GetString(18361);
            }
            else if (enums == Holders.StringResources.GetString(114708))
            {
                ex = Holders.StringResources.GetString(4789954) + loginId + Holders.StringResources.GetString(18361);
            }
            else if (enums == Holders.StringResources.GetString(114722))
            {
                ex = Holders.StringResources.GetString(6668284) + loginId + Holders.StringResources.GetString(18361);
            }
            return Holders.ObjectTextFormatter.Format(
                Holders.DtHelper.GetWebSQLHelper(dbName).GetSingle(ex));
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null comes back as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override DataTable IsNoApproved(GetApprovedRootObject model)
        {
            // Overwrites whatever Operator the caller sent with the name looked up from LoginID,
            // so the base query sees the stored name.
            model.Operator = GetLoginName(model.dbname, model.LoginID, Holders.StringResources.GetString(22588));
            return base.IsNoApproved(model);
        }

        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            // Same rewrite as IsNoApproved, applied to UserName.
            model.UserName = GetLoginName(model.DbName, model.LoginID, Holders.StringResources.GetString(22588));
            return base.GetAuditBillQty(model);
        }

        /// <summary>
        /// Builds one SQL batch from resource fragments around the escaped bill number and bill
        /// index type, runs it through the web SQL helper and returns one table of the result.
        /// </summary>
        public override DataTable IsAndits(
            string DbName,
            string STypeID_,
            string OperatorId,
            string BillNumberId,
            string BillIndexType
            )
        {
            StringBuilder sql = new StringBuilder();
            string BackAuditingCondition = string.Empty;
            // The two remappings run before the condition check, so a value mapped here can still
            // select BackAuditingCondition below.
            if (BillIndexType == Holders.StringResources.GetString(25274))
            {
                BillIndexType = Holders.StringResources.GetString(25036);
            }
            if (BillIndexType == Holders.StringResources.GetString(25267))
            {
                BillIndexType = Holders.StringResources.GetString(25043);
            }
            if (string.Equals(BillIndexType, Holders.StringResources.GetString(6061281)))
            {
                BackAuditingCondition = Holders.StringResources.GetString(6061294);
            }
            sql.Append(Holders.StringResources.GetString(6061486));
            sql.Append(Holders.StringResources.GetString(6061696));
            // Three slots hold fixed fragments and two hold the escaped caller values;
            // string.Concat joins them in array order.
            string[] insertParts = new string[Holders.IntConstants.Get(295236)];
            insertParts[Holders.IntConstants.Get(295240)] = Holders.StringResources.GetString(6061930);
            insertParts[Holders.IntConstants.Get(295244)] = EscapeSqlLiteral(BillNumberId);
            insertParts[Holders.IntConstants.Get(295248)] = Holders.StringResources.GetString(6061973);
            insertParts[Holders.IntConstants.Get(295252)] = EscapeSqlLiteral(BillIndexType);
            insertParts[Holders.IntConstants.Get(295256)] = Holders.StringResources.GetString(6062014);
            sql.Append(string.Concat(insertParts));
            sql.Append(Holders.StringResources.GetString(35630));
            // BackAuditingCondition is empty unless the bill index type matched above, in which
            // case its text is spliced into this clause.
            sql.Append(Holders.StringResources.GetString(6062111) + BackAuditingCondition + Holders.StringResources.GetString(6062265));
            sql.Append(Holders.StringResources.GetString(6062312));
            sql.Append(Holders.StringResources.GetString(6062506));
            return Holders.DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(sql)).Tables[Holders.IntConstants.Get(295260)];
        }

        public override bool GetReview(
            string DbName,
            string STypeID_,
            string OperatorId,
            string nBillID,
            string AudStat,
            string AudExplain,
            string BillIndexType,
            string strReturnBillCode,
            GetReviewRootObject model
            )
        {
            // The incoming OperatorId is replaced by the name found for model.LoginID, and the
            // lookup uses model.DbName rather than the DbName argument.
            OperatorId = GetLoginName(model.DbName, model.LoginID, Holders.StringResources.GetString(22588));
            return base.GetReview(DbName, STypeID_, OperatorId, nBillID, AudStat, AudExplain, BillIndexType, strReturnBillCode, model);
        }

        public override bool IsAudit(
            string DbName,
            string STypeID_,
            string OperatorId,
            string BillNumberId,
            string BillType,
            string AudExplain)
        {
            // Here the incoming OperatorId itself is treated as the login id and looked up with a
            // different selector than the other overrides use.
            OperatorId = GetLoginName(DbName, OperatorId, Holders.StringResources.GetString(114722));
            return base.IsAudit(DbName, STypeID_, OperatorId, BillNumberId, BillType, AudExplain);
        }

        /// <summary>
        /// Builds a WHERE clause from a fixed start plus optional fragments and formats it into a
        /// query template. LastDate and EntryId are bound as parameters rather than joined into the
        /// text.
        /// </summary>
        public override DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            string strEstimateWhere = Holders.StringResources.GetString(1393674);
            DataTable dt = new DataTable();
            // Each emptiness test becomes 0 or 1 and is compared with a constant to decide whether
            // its fragment is appended.
            if ((string.IsNullOrEmpty(UPback.LastDate) ? 1 : 0) == Holders.IntConstants.Get(295264))
            {
                strEstimateWhere = strEstimateWhere + Holders.StringResources.GetString(6738222);
            }
            string strCusWhere;
            if ((string.IsNullOrEmpty(UPback.DataClass) ? 1 : 0) == Holders.IntConstants.Get(295268))
            {
                // DataClass is not used directly; it is resolved to a bill type name, and that
                // name is joined between two fragments.
                strCusWhere = Billtype.GetBillTypeName(UPback.DbName, UPback.DataClass);
                strEstimateWhere = strEstimateWhere + Holders.StringResources.GetString(5941561) + strCusWhere + Holders.StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.EntryId) ? 1 : 0) == Holders.IntConstants.Get(295272))
            {
                strEstimateWhere = strEstimateWhere + Holders.StringResources.GetString(6738281);
            }
            if (UPback.TradeTypeLgn == Holders.StringResources.GetString(22588))
            {
                strEstimateWhere = strEstimateWhere + Holders.StringResources.GetString(5941643);
            }
            string strSql = string.Format(Holders.StringResources.GetString(6668506), strEstimateWhere);
            DbContext beginTransaction = DbConnectionProvider.Default.Create(UPback.DbName);
            int? timeout = null;
            try
            {
                // Both values go to the parameter builder even when their fragments were not
                // appended.
                var parameters = Holders.LastDateEntryParameters.Invoke(UPback.LastDate, UPback.EntryId);
                timeout = null;
                dt = Holders.DataTableQueryRunner.Query(beginTransaction, strSql, parameters, null, timeout, (CommandType)Holders.IntConstants.Get(295276));
            }
            finally
            {
                if (beginTransaction != null) beginTransaction.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Formats Current_user into a query and checks whether the returned table has more rows
        /// than a constant threshold; each branch returns a constant compared against zero.
        /// </summary>
        public override bool IsLoginUser(RootObject mode)
        {
            var sqlString = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(6696518), mode.data.Current_user);
            DataTable dt = Holders.DtHelper.GetWebSQLHelper(mode.DbName).Query(Holders.ObjectTextFormatter.Format(sqlString)).Tables[Holders.IntConstants.Get(296064)];
            if (dt.Rows.Count > Holders.IntConstants.Get(296068))
            {
                return Holders.IntConstants.Get(296072) != 0;
            }
            return Holders.IntConstants.Get(296076) != 0;
        }
    }
}
