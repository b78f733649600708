/*
 * Builds and runs parameterised SQL lookups of manufacture task bills and returns them as
 * DataTables. The list query builds its condition text step by step from whichever request fields
 * are filled and binds every request value as a SqlParameter. When its TaskType check applies, it
 * first reads one row from the same database and may refuse the request through the three ref
 * outputs, returning an empty table. The head query binds only the task type to a fixed template.
 * Both methods pick their database connection from the model's DbName.
 */
using Holders;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 扫描单据号得到单据列表
        /// </summary>
        public DataTable GetManufactureTaskBillQueryOfBillList(Model.JsonClass.GetManufactureTaskBillQueryOfBillList Model, ref string access, ref string MsgType, ref string Detail)
        {
            // All nine parameters are created up front, even for conditions left out of the SQL,
            // so unused ones are bound but never referenced.
            SqlParameter[] arrPm = new SqlParameter[IntConstants.Get(273904)];
            arrPm[IntConstants.Get(273908)] = new SqlParameter(StringResources.GetString(4438202), Model.TaskType);
            arrPm[IntConstants.Get(273912)] = new SqlParameter(StringResources.GetString(4492261), Model.BeginDate);
            arrPm[IntConstants.Get(273916)] = new SqlParameter(StringResources.GetString(4492282), Model.EndDate);
            // The bill number gets a fixed text prepended, while the keyword below is wrapped in
            // that same text on both sides; both stay bound values and are never spliced into the
            // SQL.
            arrPm[IntConstants.Get(273920)] = new SqlParameter(StringResources.GetString(1217971), StringResources.GetString(139251) + Model.bill_no);
            // EndDate is bound a second time under another name, as TaskType is further down, so
            // separate fragments can each refer to their own parameter.
            arrPm[IntConstants.Get(273924)] = new SqlParameter(StringResources.GetString(5620010), Model.EndDate);
            arrPm[IntConstants.Get(273928)] = new SqlParameter(StringResources.GetString(4728975), Model.after_project_manager);
            arrPm[IntConstants.Get(273932)] = new SqlParameter(StringResources.GetString(5621594), Model.TaskType);
            arrPm[IntConstants.Get(273936)] = new SqlParameter(StringResources.GetString(5621629), Model.Status);
            arrPm[IntConstants.Get(273940)] = new SqlParameter(StringResources.GetString(4728924), StringResources.GetString(139251) + Model.KeyWord + StringResources.GetString(139251));

            // Fragments are joined with nothing in between, so their order is the order of the
            // checks below.
            string sql = "";
            // When BeginDate is empty, a constant chosen for that case alone decides; otherwise
            // the result depends on whether EndDate's empty flag (1 empty, 0 filled) equals
            // another constant, and any nonzero result appends the fragment.
            if ((string.IsNullOrEmpty(Model.BeginDate) ? IntConstants.Get(273948) : ((string.IsNullOrEmpty(Model.EndDate) ? 1 : 0) == IntConstants.Get(273944) ? 1 : 0)) != 0)
            {
                sql = sql + StringResources.GetString(5621666);
            }
            // Each check turns IsNullOrEmpty into 1 or 0 and compares it with a constant, so null
            // and "" are treated alike and whitespace-only text counts as filled.
            if ((string.IsNullOrEmpty(Model.bill_no) ? 1 : 0) == IntConstants.Get(273952))
            {
                sql = sql + StringResources.GetString(5621765);
            }
            if ((string.IsNullOrEmpty(Model.EndDate) ? 1 : 0) == IntConstants.Get(273956))
            {
                sql = sql + StringResources.GetString(5621828);
            }
            if ((string.IsNullOrEmpty(Model.after_project_manager) ? 1 : 0) == IntConstants.Get(273960))
            {
                sql = sql + StringResources.GetString(5621877);
            }
            if ((string.IsNullOrEmpty(Model.TaskType) ? 1 : 0) == IntConstants.Get(273964))
            {
                sql = sql + StringResources.GetString(5622045);
            }
            if ((string.IsNullOrEmpty(Model.Status) ? 1 : 0) == IntConstants.Get(273968))
            {
                sql = sql + StringResources.GetString(5622112);
            }
            if ((string.IsNullOrEmpty(Model.KeyWord) ? 1 : 0) == IntConstants.Get(273972))
            {
                sql = sql + StringResources.GetString(5622300);
            }
            // This check compares TaskType's exact text, so a difference in case or surrounding
            // spaces means no match.
            if (Model.TaskType == StringResources.GetString(22585))
            {
                sql = sql + StringResources.GetString(5622363);
            }

            DbContext db;
            int? timeout = null;
            // This branch reads a row before the main query runs and may end the method early; its
            // own fragment is appended only after every check passes.
            if ((string.IsNullOrEmpty(Model.TaskType) ? 1 : 0) == IntConstants.Get(273976))
            {
                // GetTableColumWhere returns text that is spliced into the query string, so it
                // becomes part of the SQL rather than a bound value.
                string filter = this.GetTableColumWhere(Model.DbName, StringResources.GetString(5622404), StringResources.GetString(4230147), StringResources.GetString(5622421), StringResources.GetString(5622421));
                // The format arguments are nulls in an array sized by a constant, so any
                // placeholders in the template resolve to empty text.
                string authorQuery = string.Format(StringResources.GetString(5622440) + filter + StringResources.GetString(5622473), new object[IntConstants.Get(273980)]);
                DataTable dtAuthor = new DataTable();
                // The connection is disposed in the finally block, even if the query throws,
                // before any rows are examined.
                db = DbConnectionProvider.Default.Create(Model.DbName);
                try
                {
                    string commandText = ObjectTextFormatter.Format(authorQuery);
                    // TaskType is the only value passed to the runner for this query.
                    ValueList<string> values = new ValueList<string>(Model.TaskType);
                    timeout = null;
                    dtAuthor = DataTableQueryRunner.Query(db, commandText, values, null, timeout, (CommandType)IntConstants.Get(273984));
                }
                finally
                {
                    if (db != null)
                    {
                        db.Dispose();
                    }
                }

                var rows = dtAuthor.Rows;
                // cellText reads one cell, using a row index and a column name from the constant
                // tables, and renders it as text; every check below uses it.
                Func<int, int, string> cellText = (indexKey, columnKey) => ObjectTextFormatter.Format(rows[IntConstants.Get(indexKey)][StringResources.GetString(columnKey)]);

                // An empty result goes to the else branch, which sets access but leaves MsgType
                // and Detail as the caller passed them.
                if (rows.Count > IntConstants.Get(273988))
                {
                    // The two QueryType paths run different checks with their own messages: this
                    // path tests four columns, the other tests two, and the first failing test
                    // decides the outcome.
                    if (Model.QueryType == StringResources.GetString(5622580))
                    {
                        if (cellText(273992, 5622617) == StringResources.GetString(22585))
                        {
                            // Each refusal sets all three ref outputs and returns an empty table
                            // without running the main query.
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622634);
                            Detail = StringResources.GetString(5622634);
                            return new DataTable();
                        }
                        if (cellText(273996, 5622665) == StringResources.GetString(114708))
                        {
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622676);
                            Detail = StringResources.GetString(5622676);
                            return new DataTable();
                        }
                        if (cellText(274000, 5622713) == StringResources.GetString(22585))
                        {
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622730);
                            Detail = StringResources.GetString(5622730);
                            return new DataTable();
                        }
                        if (cellText(274004, 5622421).Replace("", StringResources.GetString(22585)) == StringResources.GetString(22585))
                        {
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622781);
                            Detail = StringResources.GetString(5622781);
                            return new DataTable();
                        }
                    }
                    else
                    {
                        if (cellText(274008, 5622617) == StringResources.GetString(22585))
                        {
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622810);
                            Detail = StringResources.GetString(5622810);
                            return new DataTable();
                        }
                        if (cellText(274012, 5622665) == StringResources.GetString(114708))
                        {
                            access = StringResources.GetString(22585);
                            MsgType = StringResources.GetString(5622837);
                            Detail = StringResources.GetString(5622837);
                            return new DataTable();
                        }
                    }
                }
                else
                {
                    access = StringResources.GetString(22585);
                    return new DataTable();
                }
                // Reached only when a row was found and no check refused the request.
                sql = sql + StringResources.GetString(5622870);
            }
            // QueryType is tested again outside the TaskType branch, so this fragment is added
            // even when the row lookup was skipped.
            if (Model.QueryType == StringResources.GetString(5622580))
            {
                sql = sql + StringResources.GetString(5622921);
                if (this.isCollData(Model.DbName, StringResources.GetString(5622404), StringResources.GetString(5622421)))
                {
                    sql = sql + StringResources.GetString(5622962);
                }
            }
            // The concatenated fragments fill placeholder {0} of the main template, and the
            // request values reach the database only through arrPm.
            string query = string.Format(StringResources.GetString(5623005), sql);
            // On this path access, MsgType and Detail keep whatever values the caller passed in.
            return DtHelper.GetWebSQLHelper(Model.DbName).Query(query, arrPm).Tables[IntConstants.Get(274016)];
        }
        /// <summary>
        /// 扫描工单号查询单据头
        /// </summary>
        public DataTable GetManufactureTaskBillQueryOfBillHead(Model.JsonClass.GetManufactureTaskBillQueryOfBillHead Model)
        {
            // Only the task type is bound; formatting with an array of nulls adds no text to the
            // template, and the table at a constant index of the result is returned.
            SqlParameter[] arrPm = new SqlParameter[IntConstants.Get(274020)];
            arrPm[IntConstants.Get(274024)] = new SqlParameter(StringResources.GetString(4438202), Model.TaskType);
            string text = string.Format(StringResources.GetString(5625001), new object[IntConstants.Get(274028)]);
            return DtHelper.GetWebSQLHelper(Model.DbName).Query(text, arrPm).Tables[IntConstants.Get(274032)];
        }
    }
}
