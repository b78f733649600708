/*
 * Sends pick bills and completion bills to stored procedures, and checks whether a bill already
 * exists in a named database. Each submit method turns its model into JSON and passes it as the
 * single @InData parameter. A submit succeeds only when the first returned table has both stuts
 * and TableName columns and the result table has at least one row. The method then copies any
 * non-empty vchcode to the caller and passes the same model to a control method, whose result it
 * returns. The two existence checks call a procedure in a database named with escaped brackets and
 * report whether any rows came back.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    #region 提交【拣货单】【完成单】业务逻辑处理

    /// <summary>
    /// 提交【拣货单】【完成单】业务逻辑
    /// </summary>
    public partial class SubMitPickCompletionDAL
    {
        #region 提交【拣货单】数据处理的业务逻辑
        /// <summary>
        /// 提交【拣货单】数据处理的业务逻辑
        /// </summary>
        public bool SubmitPickBillDataProcedure(Model.JsonClass.SubmitPickBillData Model, ref string vchcode)
        {
            // The whole model goes to the procedure as one JSON string, not as separate
            // parameters.
            SqlParameter[] parameters = 
            { 
                new SqlParameter("@InData",ClassLibraryMD.ClassJsonMD.ObjectToJson(Model))
            };
            DataSet ds = DbHelperSQL.RunProcedure("Proc_SubmitPickBillData", parameters);

            ///如果执行成功并存储过程中【@TableName，stuts】
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("stuts") && ds.Tables[0].Columns.Contains("TableName"))
            {
                DataTable dtResult = ds.Tables["TableName"];//存储过程里面的临时表名[TableName]
                //如果存在输出值
                if (dtResult.Rows.Count > 0)
                {
                    //如果vchcode列为非空则存储
                    if (!string.IsNullOrEmpty(dtResult.Rows[0]["vchcode"].ToString()))
                    {
                        // vchcode is overwritten only when the first row has a non-empty value, so
                        // the caller's value stays when the result is empty or DBNull. It is set
                        // before the control step, so the caller keeps it even when that step
                        // returns false.
                        vchcode = dtResult.Rows[0]["vchcode"].ToString();
                    }

                    //==========业务处理======================================================
                    bool bRevult = ControlPickBillData(Model);
                    // The return value comes from ControlPickBillData; the stuts column is only
                    // checked for presence, never read.
                    return (bRevult);
                    //==========业务处理======================================================
                }
                // A result table with no rows counts as failure, and the control step is skipped.
                return false;
            }
            else
            {
                return false;
            }
        }
        #endregion 提交【拣货单】数据处理的业务逻辑

        #region 提交【完成单】数据处理的业务逻辑
        /// <summary>
        /// 提交【完成单】数据处理的业务逻辑
        /// </summary>
        public bool SubmitCompletionBillDataProcedure(Model.JsonClass.SubmitCompletionBillData Model, ref string vchcode)
        {
            // Same flow as the pick bill submit, but with the completion model and its procedure.
            SqlParameter[] parameters = 
            { 
                new SqlParameter("@InData",ClassLibraryMD.ClassJsonMD.ObjectToJson(Model)),
            };
            DataSet ds = DbHelperSQL.RunProcedure("Proc_SubmitCompletionBillData", parameters);

            ///如果执行成功并存储过程中【@TableName，stuts】
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Columns.Contains("stuts") && ds.Tables[0].Columns.Contains("TableName"))
            {
                DataTable dtResult = ds.Tables["TableName"];//存储过程里面的临时表名[TableName]
                //如果存在输出值
                if (dtResult.Rows.Count > 0)
                {
                    //如果vchcode列为非空则存储
                    if (!string.IsNullOrEmpty(dtResult.Rows[0]["vchcode"].ToString()))
                    {
                        // As in the pick bill submit, the value is kept even if
                        // ControlCompletionData then returns false.
                        vchcode = dtResult.Rows[0]["vchcode"].ToString();
                    }

                    //==========业务处理======================================================
                    bool bRevult = ControlCompletionData(Model);
                    // The result here comes from ControlCompletionData, not from the procedure
                    // output.
                    return (bRevult);
                    //==========业务处理======================================================
                    
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        #endregion 提交【完成单】数据处理的业务逻辑

        #region 根据[BillNumberID]在Wms数据库里查找是否有【拣货单】的数据记录
        /// <summary>
        /// 指定单据类型[BillNumberID]存储过程查询，执行成功，有记录返回=[True]
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        public bool IsPickBillData(string DbName, string BillNumberID)
        {
            // Any ] in the name is doubled inside the brackets, so a]b becomes
            // [a]]b]..Proc_IsPickBillData, and a null name gives []..Proc_IsPickBillData.
            DataTable DtReader = DbHelperSQL.RunProcedure("[" + (DbName ?? string.Empty).Replace("]", "]]") + @"]..Proc_IsPickBillData", new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) }, "TablePickBillData").Tables[0];
            ///如果执行成功并存储过程中【@TablePickBillData】
            if (DtReader.Rows.Count > 0)
            {
                // Any returned row counts as the bill existing, whatever the row contains.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 指定单据类型[BillNumberID]存储过程查询，执行成功，有记录返回=[True]
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        public bool IsCompletionBillData(string DbName, string BillNumberID)
        {
            // Same escaping and row check as IsPickBillData, but run against
            // Proc_IsCompletionBillData.
            DataTable DtReader = DbHelperSQL.RunProcedure("[" + (DbName ?? string.Empty).Replace("]", "]]") + @"]..Proc_IsCompletionBillData", new SqlParameter[] { new SqlParameter("@BillNumberID", BillNumberID) }, "TableCompletionBillData").Tables[0];
            ///如果执行成功并存储过程中【@TableCompletionBillData】
            if (DtReader.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion 根据[BillNumberID]在Wms数据库里查找是否有【拣货单】的数据记录
    }
    #endregion 提交【拣货单】【完成单】业务逻辑处理
}
