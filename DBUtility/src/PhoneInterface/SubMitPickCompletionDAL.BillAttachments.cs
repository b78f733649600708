/*
 * Uploads up to four attachment files for a pick bill or a completion bill. FileEnclosure uses the
 * type argument to choose the model and bill table, and collects the non-empty attachment paths.
 * It looks up the bill's number and creation date, reads each file through
 * PublicClassInfo.dealfile, and stores the bytes with the SP_ImportPickBillFile procedure. SqlText
 * escapes every value spliced into SQL text. A failure on one file is caught so later files are
 * still tried, and the method returns false if any upload threw.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Microsoft.CSharp.RuntimeBinder;
using Model;
using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    #region 提交拣货和出库单
    /// <summary>
    /// 提交出库单，拣货单。
    /// </summary>
    public partial class SubMitPickCompletionDAL
    {
        /// <summary>
        /// 提交附件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="Model"></param>
        public bool FileEnclosure(string type, dynamic Model)
        {

            // Only one of these two is assigned, depending on type.
            SubmitPickBillData Smodel = null;
            SubmitCompletionBillData Cmodel = null;
            string strSql = "";
            string FILE_PATH = ""; //文件路径
            string strUrl = "";
            string fileName = ""; //客户端文件名称
            string serverName = ""; //服务器端文件名称
            // Paths are added in a fixed order (purchase order, delivery note, quality report,
            // spare), and empty ones are skipped, so an index here does not always mean the same
            // kind of attachment.
            List<string> FILE_PATHS = new List<string>();

            byte[] Bytes = { };
            // Starts true and becomes false on the first caught upload failure; nothing sets it
            // back to true.
            bool saved = true;
            PublicClassInfo pc = new PublicClassInfo();

            // Any type other than "Pick" is handled as a completion bill.
            if (type == "Pick")
            {
                // Converting the dynamic Model to SubmitPickBillData throws at runtime if the
                // caller passed a different type.
                Smodel = Model;
                //***********************提交附件*****************************
                //----采购订单-----
                if (!string.IsNullOrEmpty(Smodel.Data.POR_ACCESSORY))
                    FILE_PATHS.Add(Smodel.Data.POR_ACCESSORY); //采购订单
                //----送货单-----
                if (!string.IsNullOrEmpty(Smodel.Data.POMSACCESSORY))
                    FILE_PATHS.Add(Smodel.Data.POMSACCESSORY); //送货单
                //-----质检报告-----
                if (!string.IsNullOrEmpty(Smodel.Data.HRP_ACCESSORY))
                    FILE_PATHS.Add(Smodel.Data.HRP_ACCESSORY); //质检报告
                //-----备用-----
                if (!string.IsNullOrEmpty(Smodel.Data.SPARE_ACCESSORY))
                    FILE_PATHS.Add(Smodel.Data.SPARE_ACCESSORY); //备用

                strSql = "select POD_NO,POD_PLC_CREATE_DATE from PICK_BILL where POD_ID='" + SqlText(Smodel.Data.POD_ID) + "'";
                DataTable DT = new pSqlHelper().GetSqlHelper(Smodel.ComId).Query(strSql).Tables[0];

                // When no bill row matches, strUrl, FILE_PATH and fileName stay empty, and the
                // loop below still uploads with those empty values.
                if (DT.Rows.Count > 0)
                {
                    strUrl = DT.Rows[0]["POD_NO"].ToString();
                    FILE_PATH = "/File/SeedPick/" + Smodel.ComId;
                    serverName = "/File/SeedPick/";
                    fileName = DT.Rows[0]["POD_PLC_CREATE_DATE"].ToString();
                }

                for (int i = 0; i < FILE_PATHS.Count; i++)
                {
                    try
                    {
                        // Element 1 of dealfile's result is taken as the file bytes; only the
                        // first file gets the creation date as its name argument, and the rest
                        // pass an empty string.
                        Bytes = (byte[])pc.dealfile(FILE_PATHS[i], i == 0 ? fileName : "", Smodel.ComId, true)[1];

                        // The stored name is the escaped creation date followed by the loop index,
                        // so date text X with three attachments yields X0, X1 and X2; the bytes go
                        // to ExecuteSql as a separate argument.
                        strSql = "SP_ImportPickBillFile '" + SqlText(strUrl) + "','" + SqlText(FILE_PATH) + "','" + SqlText(fileName) + i.ToString() + "'";
                        new pSqlHelper().GetSqlHelper(Smodel.ComId).ExecuteSql(strSql, Bytes);
                    }
                    catch (Exception te)
                    {
                        // Catching per file lets the remaining attachments still upload; the
                        // exception is logged.
                        saved = false;
                        Log4netuntil.Log4NetHelper.Error("附件上传错误" + te);
                    }
                }
            }
            else
            {
                Cmodel = Model;
                //***********************提交附件*****************************
                //----采购订单-----
                if (!string.IsNullOrEmpty(Cmodel.Data.POR_ACCESSORY))
                    FILE_PATHS.Add(Cmodel.Data.POR_ACCESSORY); //采购订单
                //----送货单-----
                if (!string.IsNullOrEmpty(Cmodel.Data.POMSACCESSORY))
                    FILE_PATHS.Add(Cmodel.Data.POMSACCESSORY); //送货单
                //-----质检报告-----
                if (!string.IsNullOrEmpty(Cmodel.Data.HRP_ACCESSORY))
                    FILE_PATHS.Add(Cmodel.Data.HRP_ACCESSORY); //质检报告
                //-----备用-----
                if (!string.IsNullOrEmpty(Cmodel.Data.SPARE_ACCESSORY))
                    FILE_PATHS.Add(Cmodel.Data.SPARE_ACCESSORY); //备用

                // Same lookup as the pick branch, but against COMPLETION_BILL.
                strSql = "select POD_NO,POD_PLC_CREATE_DATE from COMPLETION_BILL where POD_ID='" + SqlText(Cmodel.Data.POD_ID) + "'";
                DataTable DT = new pSqlHelper().GetSqlHelper(Cmodel.ComId).Query(strSql).Tables[0];

                if (DT.Rows.Count > 0)
                {
                    strUrl = DT.Rows[0]["POD_NO"].ToString();
                    // Completion bills use the SeedCardBill folder but the same stored procedure
                    // as pick bills.
                    FILE_PATH = "/File/SeedCardBill/" + Cmodel.ComId;
                    serverName = "/File/SeedCardBill/";
                    fileName = DT.Rows[0]["POD_PLC_CREATE_DATE"].ToString();
                }

                for (int i = 0; i < FILE_PATHS.Count; i++)
                {
                    try
                    {
                        Bytes = (byte[])pc.dealfile(FILE_PATHS[i], i == 0 ? fileName : "", Cmodel.ComId, true)[1];

                        strSql = "SP_ImportPickBillFile '" + SqlText(strUrl) + "','" + SqlText(FILE_PATH) + "','" + SqlText(fileName) + i.ToString() + "'";
                        new pSqlHelper().GetSqlHelper(Cmodel.ComId).ExecuteSql(strSql, Bytes);
                    }
                    catch (Exception)
                    {
                        // This failure is not logged; only the return value reports it.
                        saved = false;
                    }
                }
            }


            // False is returned when any upload failed.
            return saved;
        }

        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a value inside its SQL string literal, so a'b becomes
            // a''b; null passes through, and concatenation turns it into empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
    #endregion
}
