/*
 * Phone app data access on BasePhoneInterface. Each method builds SQL text or a stored-procedure
 * parameter set from resource strings and caller values, runs it against the database named by the
 * caller, and returns DataTables, a status string or a message object. Plain queries go through
 * DtHelper.GetWebSQLHelper(DBName).Query and return one table, picked by a constant index. The
 * posting methods instead open a DbContext or call a positional procedure runner. No state is kept
 * between calls, so each method can be called alone and in any order.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Data;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// APP的通信接口
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        public DataTable GetBillTypeList(string DBName, string loginid, string billtype, string type, string typename)
        {
            // SelectCondition starts as a base fragment and gains at most one extra filter. The
            // three checks form an else-if chain, so a match on billtype stops type and typename
            // from being considered at all.
            string SelectCondition = StringResources.GetString(1393674);
            // The emptiness test is turned into 1 (empty) or 0 (filled) and compared with a stored
            // constant. The same pattern gates the type and typename branches below.
            if ((string.IsNullOrEmpty(billtype) ? 1 : 0) == IntConstants.Get(271796))
            {
                SelectCondition = SelectCondition + StringResources.GetString(5534357) + billtype + StringResources.GetString(28787);
            }
            else if ((string.IsNullOrEmpty(type) ? 1 : 0) == IntConstants.Get(271800))
            {
                // Only two type values add a filter. Any other type value that reaches this branch
                // leaves the condition unchanged.
                if (type == StringResources.GetString(22588))
                {
                    SelectCondition = SelectCondition + StringResources.GetString(5534390);
                }
                else if (type == StringResources.GetString(114708))
                {
                    SelectCondition = SelectCondition + StringResources.GetString(5534417);
                }
            }
            else if ((string.IsNullOrEmpty(typename) ? 1 : 0) == IntConstants.Get(271804))
            {
                SelectCondition = SelectCondition + StringResources.GetString(5534719) + typename + StringResources.GetString(18361);
            }
            // The condition is wrapped between a prefix and a suffix and passed through
            // ObjectTextFormatter.Format before running. Only one table of the returned set is
            // used.
            string SqlStr = StringResources.GetString(5534750) + SelectCondition + StringResources.GetString(5534896);
            return DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(SqlStr)).Tables[IntConstants.Get(271808)];
        }

        public DataTable GetUserList(string DBName, string weichatid)
        {
            // weichatid is placed directly between two fragments, so the query text contains the
            // caller's raw value.
            string where = StringResources.GetString(5534929) + weichatid + StringResources.GetString(18361);
            return DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(where)).Tables[IntConstants.Get(271812)];
        }

        public DataTable GetToDayReport(string DBName, string stradate, string enddate)
        {
            // The array is filled in fixed slots: fragment, stradate, separator, enddate, repeated
            // three times and closed by a final fragment. The same date pair therefore bounds
            // three parts of the query.
            string[] where_param = new string[IntConstants.Get(271816)];
            where_param[IntConstants.Get(271820)] = StringResources.GetString(5535030);
            where_param[IntConstants.Get(271824)] = stradate;
            where_param[IntConstants.Get(271828)] = StringResources.GetString(366979);
            where_param[IntConstants.Get(271832)] = enddate;
            where_param[IntConstants.Get(271836)] = StringResources.GetString(5536280);
            where_param[IntConstants.Get(271840)] = stradate;
            where_param[IntConstants.Get(271844)] = StringResources.GetString(366979);
            where_param[IntConstants.Get(271848)] = enddate;
            where_param[IntConstants.Get(271852)] = StringResources.GetString(5537260);
            where_param[IntConstants.Get(271856)] = stradate;
            where_param[IntConstants.Get(271860)] = StringResources.GetString(366979);
            where_param[IntConstants.Get(271864)] = enddate;
            where_param[IntConstants.Get(271868)] = StringResources.GetString(5538338);
            // string.Concat joins the slots in index order; a null slot contributes nothing.
            string con = string.Concat(where_param);
            return DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(con)).Tables[IntConstants.Get(271872)];
        }

        public DataTable GetToDayPaymoneyReport(string DBName, string stradate, string enddate)
        {
            // Uses the same slot pattern as GetToDayReport, but with one date range instead of
            // three.
            string[] where_param = new string[IntConstants.Get(271876)];
            where_param[IntConstants.Get(271880)] = StringResources.GetString(5538742);
            where_param[IntConstants.Get(271884)] = stradate;
            where_param[IntConstants.Get(271888)] = StringResources.GetString(366979);
            where_param[IntConstants.Get(271892)] = enddate;
            where_param[IntConstants.Get(271896)] = StringResources.GetString(5539130);
            string con = string.Concat(where_param);
            return DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(con)).Tables[IntConstants.Get(271900)];
        }

        public DataTable GetBelrator_User(string DBName, string where)
        {
            // where is appended as-is after the base text, so the caller supplies the whole
            // trailing clause.
            string SqlStr = StringResources.GetString(5539336) + where;
            return DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(SqlStr)).Tables[IntConstants.Get(271904)];
        }

        public DataTable AlonePosting(string LoginID, string DbName, string vchcode, string BillIndexType)
        {
            // The result table has two string columns: one for the procedure's return value and
            // one for the text it passes back.
            DataTable receiptTable = new DataTable();
            receiptTable.Columns.Add(StringResources.GetString(35492), typeof(string));
            receiptTable.Columns.Add(StringResources.GetString(5539610), typeof(string));
            DbContext db = DbConnectionProvider.Default.Create(DbName);
            try
            {
                SqlDbParameters emp = new SqlDbParameters();
                emp.Add(StringResources.GetString(4588283), LoginID);
                emp.Add(StringResources.GetString(4588728), vchcode);

                // BillIndexType is added as a parameter only when its emptiness flag matches the
                // constant, so the procedure is sometimes called without it.
                if ((string.IsNullOrEmpty(BillIndexType) ? 1 : 0) == IntConstants.Get(271908))
                {
                    emp.Add(StringResources.GetString(4588363), BillIndexType);
                }
                // An extra string parameter is registered with no value. The procedure can fill
                // it, and its value is read back after execution into the second column.
                SqlDbParameterAdder.AddParameter(emp, StringResources.GetString(4588745), string.Empty, (DbType)IntConstants.Get(271912), (ParameterDirection)IntConstants.Get(271916), null, null, null);
                int result = ContextProcedureExecutor.Execute(db, StringResources.GetString(4588764), emp, null, null);
                DataRow newRow = receiptTable.NewRow();
                newRow[StringResources.GetString(35492)] = (object)result;
                newRow[StringResources.GetString(5539610)] = emp.Get<string>(StringResources.GetString(4588745));
                receiptTable.Rows.Add(newRow);
            }
            finally
            {
                // Disposal in finally closes the context even when the procedure throws. The
                // exception still reaches the caller, and no table is returned.
                if (db != null)
                {
                    db.Dispose();
                }
            }
            return receiptTable;
        }

        public string AloneCMPostingCheck(string Cmode, GraspBillDlyAccountObject Model)
        {
            string msg = "";
            // Uses the same procedure name resource as AlonePosting, passing the bill model's
            // fields positionally in this fixed order. The runner returns the result as text.
            msg = PositionalProcedureScalarRunner.Call(DtHelper.GetWebSQLHelper(Model.DbName), StringResources.GetString(4588764), Model.Hid, Cmode, Model.IsMaxBillCodeChange, Model.AwSequence);
            // A result containing the marker text is collapsed to an empty string. Callers
            // therefore read an empty message as a pass and any other text as the message to show.
            if (msg.Contains(StringResources.GetString(5539627)))
            {
                msg = "";
            }
            return msg;
        }
        public DataTable AloneCMPosting(string Cmode, GraspBillDlyAccountObject Model)
        {
            DataTable receiptTable = new DataTable();
            // Calls the same procedure with the same argument order as AloneCMPostingCheck, but
            // the result comes back as a table instead of a string.
            receiptTable = PositionalProcedureTableFiller.CallTable(DtHelper.GetWebSQLHelper(Model.DbName), StringResources.GetString(4588764), Model.Hid, Cmode, Model.IsMaxBillCodeChange, Model.AwSequence, new DataTable());
            return receiptTable;
        }
        /// <summary>
        /// 老版调度单获取
        /// </summary>
        public DataTable[] GetDispatchBillDetail(GetDispatchBillDetailObject model)
        {
            string sqlstr = string.Empty;
            DataTable[] dsResult = null;
            // These are the default schedule type code and name. Editions whose name contains a
            // marker swap both for another pair before they are formatted into the query.
            string FscheduleType = StringResources.GetString(5545619);
            string FScheduleTypename = StringResources.GetString(5545668);
            if (model.EditionName.Contains(StringResources.GetString(24335)))
            {
                FscheduleType = StringResources.GetString(5545773);
                FScheduleTypename = StringResources.GetString(5545824);
            }
            sqlstr = string.Format(StringResources.GetString(5545931), FscheduleType, FScheduleTypename);
            // The second template is formatted with an object array whose elements are all null.
            // string.Format renders null as empty text, so any placeholders in this template come
            // out blank.
            sqlstr = sqlstr + string.Format(StringResources.GetString(5546627), new object[IntConstants.Get(272100)]);
            DbContext db = DbConnectionProvider.Default.Create(model.DbName);
            try
            {
                // CheckCode is the only bound parameter. The command type passed along comes from
                // a stored constant.
                ValueList<string> parameters = new ValueList<string>(model.CheckCode);
                dsResult = ProcedureTablesRunner.ExecuteDataSet(db, sqlstr, parameters, null, null, (CommandType)IntConstants.Get(272104));
            }
            finally
            {
                // The context is disposed even on failure. If execution throws, the exception
                // propagates and dsResult is never returned.
                if (db != null)
                {
                    db.Dispose();
                }
            }
            return dsResult;
        }
        /// <summary>
        /// 对应新版返回消息Tlb
        /// </summary>
        public HashObject ReturnModel(string Success, string MsgType, string Detail, object ResData)
        {
            // Four fixed keys carry the success flag, message type, detail and payload. ResData is
            // stored as given, so a table, a list or null all fit.
            HashObject ModelResult = new HashObject();
            ModelResult.Add(StringResources.GetString(5549982), Success);
            ModelResult.Add(StringResources.GetString(5549997), MsgType);
            ModelResult.Add(StringResources.GetString(5550012), Detail);
            ModelResult.Add(StringResources.GetString(5550025), ResData);
            return ModelResult;
        }
    }
}
