/*
 * Pages through dispatch bills and their processing logs, and checks whether unfinished dispatch
 * bills exist for a mode or workflow. The two list methods each send one batch of two statements:
 * a ROW_NUMBER page query and a COUNT query. They return the first result table and put the count
 * into their ref parameter. The two check methods run a single Count(1) and return true when it is
 * positive. Each method opens and disposes its own DbContext for the given database name, so the
 * methods share no state. Filters are appended as " AND ..." fragments, and their values are bound
 * through anonymous objects whose property names match the @ placeholders.
 */
using System;
using System.Data;
using System.Linq;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 根据单号分页获取单据
        /// </summary>
        public override DataTable GetQuariMexBillByBillCode(string BillCode, ref int Total, int Page, int PageSize, string DBName)
        {
            //过滤条件
            string strFilter = "";
            // The property name BillCode binds to @BillCode. The object is passed even when the
            // filter below is not added.
            var p = new
            {
                BillCode = BillCode
            };
            // A null or empty BillCode adds no filter, so every bill is paged.
            if (!string.IsNullOrEmpty(BillCode))
            {
                strFilter += " AND F_BillCode=@BillCode";
            }

            using (var context = DbContext.Create(DBName))
            {
                // Both statements share {0}, so the count uses the same filter as the page. Page
                // is 1-based: with Page=3 and PageSize=20 the range is rows 41 to 60, newest
                // F_CreateDate first.
                var sql = string.Format(@" SELECT * FROM (
                        SELECT ROW_NUMBER() OVER (ORDER BY T_WWWDispatch_GARDARIX_QuariMexBills.F_CreateDate DESC) AS RowNumber,
                        T_WWWDispatch_GARDARIX_QuariMexBills.* from T_WWWDispatch_GARDARIX_QuariMexBills
                        WHERE 1=1 {0}) AS DataTable WHERE RowNumber BETWEEN {1} AND {2};" +
                                            "SELECT COUNT(1) FROM T_WWWDispatch_GARDARIX_QuariMexBills WHERE 1=1 {0};", strFilter, (Page - 1) * PageSize + 1, Page * PageSize);

                // Query returns one table per statement: dts[0] holds the page rows and dts[1]
                // holds a single count cell.
                DataTable[] dts = context.Query(sql, p);
                if (dts.Count() > 0)
                {
                    // Total is written only when tables come back; otherwise the caller's value is
                    // left as it was.
                    Total = Convert.ToInt32((dts[1]).Rows[0].ItemArray[0]);
                    return dts[0];
                }
                return new DataTable();
            }
        }

        /// <summary>
        /// 获取调度统计列表
        /// </summary>
        public override DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total)
        {
            //过滤条件
            string strFilter = string.Empty;
            string sql = string.Empty;
            // This empty table is what the method returns when Query yields no tables.
            DataTable dt = new DataTable();
            DataTable[] dts = new DataTable[2];
            string strSort = string.Empty;
            // This status condition is placed first in the page query's WHERE as {3}, so it
            // excludes Initialization and ToDispatch bills. strFilter then follows it with a
            // leading " and".
            string where = string.Format("{0} ", _GARDARIX_LannodexBills.StatusCode.ToFieldName() + " not in (" + QuariMexBillStatusCode.Initialization + "," + QuariMexBillStatusCode.ToDispatch + ")");
            //用户
            if (!string.IsNullOrEmpty(dispatchUserID))
            {
                // Filters on the log's operation person column, whose name comes from ToFieldName.
                strFilter += string.Format(" and {0}=@DispatchUserID ", _WMS_QuariMexBillProcessLog.OperationPerson.ToFieldName());
            }

            //发送时间
            if (!string.IsNullOrEmpty(dispatchDate_Begin) && !string.IsNullOrEmpty(dispatchDate_End))
            {
                // The date range is applied only when both ends are given; a single bound on its
                // own is ignored. Both bounds are inclusive.
                strFilter += string.Format(" and {0}>=@DispatchDate_Begin and {0}<=@DispatchDate_End ", _WMS_QuariMexBillProcessLog.OperationTime.ToFieldName());
            }

            // The property names match @DispatchUserID, @DispatchDate_Begin and @DispatchDate_End.
            // Unused ones do no harm when their filter is absent.
            var p = new
            {
                DispatchUserID = dispatchUserID,
                DispatchDate_Begin = dispatchDate_Begin,
                DispatchDate_End = dispatchDate_End
            };

            using (var context = DbContext.Create(dBName))
            {
                // The page query joins each log row to its bill by bill code and left-joins the
                // status table for a display name, reading log and bill fields through MAX.
                // ProcessTime is the number of minutes between the first and last SUCCESS log
                // entries for that bill code. The count statement reads only the log table with
                // strFilter and groups by bill code, so total is the number of distinct bill codes
                // that match. For page=2 and pageSize=10, rows 11 to 20 are returned.
                sql = string.Format(@"
                        SELECT * FROM (
                        SELECT ROW_NUMBER() OVER (ORDER BY dit.astate,dit.binddate desc) AS RowNumber,
(SELECT"
+ _GARDARIX_LannodexBills.BillCode.ToFieldName() + @" FROM "+ _GARDARIX_LannodexBills.__TableName + @" WHERE "+ _GARDARIX_LannodexBills.BillCode.ToFieldName() + @"=log."+ _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @") AS BillCode,
" + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @",(SELECT datediff(MINUTE,min(logtime),max(logtime)) FROM " + _WMS_QuariMexBillProcessLog.__TableName + @" WHERE " + _WMS_QuariMexBillProcessLog.ProcessResult.ToFieldName() + @"='SUCCESS' AND " + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @"=log." + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @" {2} ) as ProcessTime,
MAX(" + _WMS_QuariMexBillProcessLog.ProcessName.ToFieldName() + @") AS PostType,
MAX(" + _WMS_QuariMexBillProcessLog.ProcessMsg.ToFieldName() + @") AS ProcessDescription,
MAX(" + _WMS_QuariMexBillProcessLog.OperationPerson.ToFieldName() + @") AS DispatchUserID
,MAX(" + _WMS_QuariMexBillProcessLog.CreateTime.ToFieldName() + @") AS CreateDate,
		MAX(" + _WMS_QuariMexBillProcessLog.OperationTime.ToFieldName() + @") AS OperationDate,
MAX("+ _GARDARIX_LannodexBills.WMS_OPERATION_BARCODE.ToFieldName() + @") AS BINBARCODE,
MAX("+ _GARDARIX_LannodexBills.WMS_OPERATION_CODE.ToFieldName() + @") AS WMS_OPERATION_CODE,
MAX(" + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @") AS STATUS,
max(s.Name) as StatusName
FROM " + _WMS_QuariMexBillProcessLog.__TableName + @" as log
inner join " + _GARDARIX_LannodexBills.__TableName + @" as bill on log." + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @" = bill." + _GARDARIX_LannodexBills.BillCode.ToFieldName() + @"
left join T_WWWDispatch_statuscode s
on bill." + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @" = s.Code
WHERE {3} {0})
 AS DataTable WHERE RowNumber BETWEEN {1} AND {2};" +
                                    "SELECT COUNT(1) FROM (SELECT " + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @" FROM " + _WMS_QuariMexBillProcessLog.__TableName + @" WHERE 1=1 {0} 
                                                                        GROUP BY " + _WMS_QuariMexBillProcessLog.BillCode.ToFieldName() + @"
                                                                      ) AS a;", strFilter, (page - 1) * pageSize + 1, page * pageSize, where);
                // dts[0] is the page and dts[1] is the grouped count.
                dts = context.Query(sql, p);
                if (dts.Count() > 0)
                {
                    // As above, total changes only when result tables are returned.
                    total = Convert.ToInt32(((DataTable)dts[1]).Rows[0].ItemArray[0]);
                    dt = dts[0];
                }
                return dt;
            }
        }

        /// <summary>
        /// 判断指定调度模式下是否存在未完成的调度单
        /// </summary>
        public override bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName)
        {
            using (var context = DbContext.Create(DBName))
            {

                int count;

                // Counts bills of the given operation type whose status is none of ForArtificial,
                // Completed, Error, Cancel or Backout. The status codes are written straight into
                // the SQL, and only DispatchMode is bound as a parameter.
                var sql = string.Format(@"Select Count(1) from {0} where {1}=@DispatchMode and {2} not in 
                    ({3},{4},{5},{6},{7})", _GARDARIX_LannodexBills.__TableName
                       , _GARDARIX_LannodexBills.WMS_OPERATION_TYPE.ToFieldName(), _GARDARIX_LannodexBills.StatusCode.ToFieldName(),
                       QuariMexBillStatusCode.ForArtificial, QuariMexBillStatusCode.Completed,
                       QuariMexBillStatusCode.Error, QuariMexBillStatusCode.Cancel, QuariMexBillStatusCode.Backout);

                // ExecuteSingle reads the scalar Count(1) as an int.
                count = context.ExecuteSingle<int>(sql, new { DispatchMode = DispatchMode });

                // A single matching bill is enough to return true.
                if (count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 判断指定工作流和调度模式下是否存在未完成的调度单
        /// </summary>
        public override bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName)
        {
            using (var context = DbContext.Create(DBName))
            {
                // Both fragments start empty. If WorkflowID matches none of the five table names
                // below, neither is added and the query counts every row of the table, regardless
                // of mode.
                string statusFilterString = "";
                string modeFilterString = "";

                // WorkflowID is compared with bill table names using string ==, which is an exact,
                // case-sensitive match.
                if (WorkflowID == _GARDARIX_EntryBills.__TableName)
                {
                    // Unlike JudgeHaveUnComDispatchBill, this list excludes ToDispatch but not
                    // Cancel or Backout, so cancelled or backed-out bills count as unfinished
                    // here.
                    statusFilterString += @" AND " + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @" NOT IN
                                                        (" + QuariMexBillStatusCode.ToDispatch + @"," + QuariMexBillStatusCode.Error + @","
                                                         + QuariMexBillStatusCode.ForArtificial + "," + QuariMexBillStatusCode.Completed + @")";


                    modeFilterString += @" AND " + _GARDARIX_LannodexBills.WMS_OPERATION_TYPE.ToFieldName() + @"=@DispatchMode";

                }
                else if (WorkflowID == _GARDARIX_ExitBills.__TableName)
                {
                    // The exit workflow also excludes WmsUploadFailed. That code is wrapped in
                    // single quotes, so SQL compares it as a string literal, while the other codes
                    // are inserted unquoted.
                    statusFilterString += @" AND " + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @" NOT IN
                                                            (" + QuariMexBillStatusCode.ToDispatch + @"," + QuariMexBillStatusCode.Error + @"
                                                             ," + QuariMexBillStatusCode.ForArtificial + "," + QuariMexBillStatusCode.Completed + @"
                                                             ,'" + QuariMexBillStatusCode.WmsUploadFailed + @"')";

                    modeFilterString += @" AND " + _GARDARIX_LannodexBills.WMS_OPERATION_TYPE.ToFieldName() + @"=@DispatchMode";
                }
                else if (WorkflowID == _GARDARIX_InventoryBills.__TableName)
                {
                    // The inventory workflow uses the same four excluded statuses as the entry
                    // workflow.
                    statusFilterString += @" AND " + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @" NOT IN
                                                            (" + QuariMexBillStatusCode.ToDispatch + @"," + QuariMexBillStatusCode.Error + @"
                                                             ," + QuariMexBillStatusCode.ForArtificial + "," + QuariMexBillStatusCode.Completed + @")";

                    modeFilterString += @" AND " + _GARDARIX_LannodexBills.WMS_OPERATION_TYPE.ToFieldName() + @"=@DispatchMode";
                }
                else if (WorkflowID == _GARDARIX_MovingBills.__TableName)
                {
                    // The moving workflow also uses those four statuses.
                    statusFilterString += @" AND " + _GARDARIX_LannodexBills.StatusCode.ToFieldName() + @" NOT IN
                                                            (" + QuariMexBillStatusCode.ToDispatch + @"," + QuariMexBillStatusCode.Error + @"
                                                             ," + QuariMexBillStatusCode.ForArtificial + "," + QuariMexBillStatusCode.Completed + @")";

                    modeFilterString += @" AND " + _GARDARIX_LannodexBills.WMS_OPERATION_TYPE.ToFieldName() + @"=@DispatchMode";
                }
                else if (WorkflowID == _GARDARIX_StateMachingBills.__TableName)
                {
                    // This branch takes its status and operation type field names from other bill
                    // classes, but the query below always reads from the _GARDARIX_LannodexBills
                    // table.
                    statusFilterString += @" AND " + _GARDARIX_ExitBills.StatusCode.ToFieldName() + @" NOT IN
                                                            (" + QuariMexBillStatusCode.ToDispatch + @"," + QuariMexBillStatusCode.Error + @"
                                                             ," + QuariMexBillStatusCode.ForArtificial + "," + QuariMexBillStatusCode.Completed + @")";

                    // The column name here comes from the _GARDARIX_StateMachingBills field
                    // definition.
                    modeFilterString += @" AND " + _GARDARIX_StateMachingBills.WMS_OPERATION_TYPE.ToFieldName() + @"=@DispatchMode";
                }

                // Every branch counts rows in the same table, with the status fragment followed by
                // the mode fragment after WHERE 1=1.
                string strSql = string.Format(@" SELECT Count(1)
                                                FROM {0}
                                                WHERE 1=1 {1} {2}", _GARDARIX_LannodexBills.__TableName, statusFilterString, modeFilterString);


                // DispatchMode is bound even when no mode filter was added; in that case the
                // parameter is not referenced.
                int count = context.ExecuteSingle<int>(strSql, new { DispatchMode = DispatchMode });

                // Any unfinished bill found returns true; a count of zero returns false.
                if (count > 0)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
