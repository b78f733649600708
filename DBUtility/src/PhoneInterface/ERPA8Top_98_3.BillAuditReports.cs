/*
 * Backs four phone-interface calls: reading a bill's audit row, auditing a bill, running a stock
 * report procedure and building a sales report query. Each call turns its request fields into SQL
 * text or stored-procedure arguments. It runs them against the database named in the request and
 * returns a DataTable or a flag. The methods share no state and can be called in any order.
 * Request values spliced straight into SQL text here are first passed through EscapeSqlText.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using Holders;
using Model.JsonClass;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// 获取审核
        /// </summary>
        public override DataTable IsAndits(string DbName,string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            // Only the three request values are escaped, and the fragments around them come from
            // the resource table. The text ends with a bare and, which is handed to
            // QueryTableFiller as is.
            string[] sqlWhereArr = new string[7];
            sqlWhereArr[0] = StringResources.GetString(4588947);
            sqlWhereArr[1] = EscapeSqlText(BillNumberId);
            sqlWhereArr[2] = StringResources.GetString(4589319);
            sqlWhereArr[3] = EscapeSqlText(OperatorId);
            sqlWhereArr[4] = StringResources.GetString(4589356);
            sqlWhereArr[5] = EscapeSqlText(BillIndexType);
            sqlWhereArr[6] = "and";
            string sqlwhere = string.Concat(sqlWhereArr);
            DataTable dt = new DataTable();
            dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), sqlwhere, dt);
            if (dt != null && dt.Rows.Count>0)
            {
                string str = Convert.ToString(dt.Rows[0]["IsVerification"]);
                string inStr = Convert.ToString(dt.Rows[0]["SalerUser"]);
                // Finds the marker made of a resource prefix plus the IsVerification value inside
                // SalerUser. Adding 1 starts the slice one character after that match begins. With
                // no match IndexOf gives -1, so IndexNext is 0 and the slice starts at the front
                // of the text.
                int IndexNext = inStr.IndexOf(string.Concat(StringResources.GetString(4589429), str)) + 1;
                // The slice ends at the next closing marker found from IndexNext. That marker has
                // to be present there, because -1 would make the Substring length negative and
                // throw.
                int count = inStr.IndexOf(StringResources.GetString(4589432), IndexNext);
                inStr = inStr.Substring(IndexNext, count - IndexNext);
                // Only the first comma-separated entry is kept: a slice "A,B" leaves SalerUser as
                // "A", and a slice with no comma is kept whole.
                string[] array = inStr.Split(',');
                dt.Rows[0]["SalerUser"] = array[0];
            }
            return dt;
        }
        /// <summary>
        /// 单据审核
        /// </summary>
        public override bool IsAudit(string DbName,string STypeID_, string OperatorId, string BillNumberId, string BillType, string AudExplain)
        {
            bool result = false;
            string corporationId = string.Empty;
            // Any row returned by this pre-check makes the method return true at once, and the
            // audit procedure is not run.
            corporationId = string.Format(StringResources.GetString(4589437), EscapeSqlText(BillType), EscapeSqlText(BillNumberId));
            if (DtHelper.GetWebSQLHelper(DbName).Query(corporationId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            // The procedure gets the operator, bill number and bill type as typed parameters
            // rather than spliced text. Its success flag becomes the return value.
            IDataParameter[] pzs = new IDataParameter[3];
            pzs[0] = new SqlParameter(StringResources.GetString(4588283), OperatorId);
            pzs[1] = new SqlParameter(StringResources.GetString(4591367), BillNumberId);
            pzs[2] = new SqlParameter(StringResources.GetString(112228), BillType);
            if (StoredProcedureExecutor.Execute(DtHelper.GetWebSQLHelper(DbName), StringResources.GetString(4591394), pzs))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 鲜奶库存
        /// </summary>
        public override DataTable GetXNStockAreaReport(GetPTypeStockQtyObject back)
        {
            DataTable dataTable = new DataTable();
            using (DbContext conn = DbConnectionProvider.Default.Create(back.DBname))
            {
                try
                {
                    // The task id is fetched before the transaction begins. If this call throws,
                    // Transaction is still null and the catch skips the rollback.
                    string S_TaskID = conn.ExecuteSingle<string>("Bus_GetSTaskIDByQRCode", StringResources.GetString(4591643), null, null, null, System.Data.CommandType.StoredProcedure);
                    conn.BeginTransaction();
                    //调用erp生产接口
                    var args = BarCodeErpParameters.CreateArguments(back.InTime, back.lib, back.KTypeID, StringResources.GetString(35630), "", S_TaskID, StringResources.GetString(114722), StringResources.GetString(4591848), "", "", StringResources.GetString(22585));
                    // Runs inside the transaction opened above by passing conn.Transaction. The
                    // rows it returns are handed back after the commit.
                    dataTable = DataTableQueryRunner.Query(conn, "Bus_BarCodeERPXN", args, conn.Transaction, null, System.Data.CommandType.StoredProcedure);
                    conn.Commit();
                }
                catch (Exception)
                {
                    // Rolls back only when a transaction was opened, then rethrows the original
                    // error. The using block still disposes the connection.
                    if (conn.Transaction != null)
                    {
                        conn.Rollback();
                    }
                    throw;
                }
            }
            return dataTable;
        }

        /// <summary>
        /// 销售出库
        /// </summary>
        public override DataTable GetSaleTotalReport(GetStockARTotalReport m)
        {
            string filter = string.Empty;

            string[] sqlWhereArr1 = new string[5];
            // Both date bounds are strict, so rows stamped exactly at BeginDate or EndDate are
            // left out. The text ends with an and for the filters appended next.
            sqlWhereArr1[0] = " INTIME >'";
            sqlWhereArr1[1] = EscapeSqlText(m.BeginDate);
            sqlWhereArr1[2] = "' and INTIME <'";
            sqlWhereArr1[3] = EscapeSqlText(m.EndDate);
            sqlWhereArr1[4] = "' and ";
            filter = string.Concat(sqlWhereArr1);

            filter = string.Concat(filter, GetCustFilter("MA_PUBTABLE_CODE", m.CustomerCode));

            filter = string.Concat(filter, GetCustFilter("BD_BILL_NO", m.BillNo));

            string sqlJion = "";
            // The join text and the filter are built once and spliced into three separate query
            // segments below, so a change to either affects all three.
            sqlJion = RetCustSql(m.DbName, StringResources.GetString(4292367), "MA_PUBTABLE_CODE", m.formCode);

            DataTable sqllist = new DataTable();
            StringBuilder strSql = new StringBuilder();

            strSql.Append(StringResources.GetString(4592577));
            strSql.Append(StringResources.GetString(4592747));
            strSql.Append(StringResources.GetString(4592879));
            strSql.Append(StringResources.GetString(4593035));
            strSql.Append(StringResources.GetString(4593169));
            strSql.Append(StringResources.GetString(4593305));
            strSql.Append(StringResources.GetString(4593336));
            strSql.Append(StringResources.GetString(4593514));
            strSql.Append(StringResources.GetString(4593752));
            strSql.Append(StringResources.GetString(4593775));
            strSql.Append(StringResources.GetString(4593907));
            strSql.Append(StringResources.GetString(4594127));
            strSql.Append(StringResources.GetString(4594289));
            strSql.Append(string.Concat(StringResources.GetString(4594338), sqlJion));
            strSql.Append(string.Concat(StringResources.GetString(4594498), filter));
            strSql.Append(StringResources.GetString(4594680));
            strSql.Append(StringResources.GetString(4594743));
            strSql.Append(StringResources.GetString(4594758));
            strSql.Append(StringResources.GetString(1371488));
            strSql.Append(string.Concat(StringResources.GetString(4594789), sqlJion));
            strSql.Append(string.Concat(StringResources.GetString(4594955), filter));
            strSql.Append(StringResources.GetString(4595119));
            strSql.Append(StringResources.GetString(1371488));
            strSql.Append(string.Concat(StringResources.GetString(4595146), sqlJion));
            strSql.Append(string.Concat(StringResources.GetString(4595298), filter));
            strSql.Append(StringResources.GetString(4595444));
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(m.DbName), strSql.ToString(), sqllist);
        }
    }
}
