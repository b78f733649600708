/*
 * Handles phone-side confirmations for dispatch purchase bills and reads back their linked
 * documents. Each submit method opens a DbContext for the account set and looks up the dispatch
 * bill by its stamps. It returns early with a status text in Detail for certain confirm statuses.
 * Otherwise it runs an update, sets its result from the affected row count, and records a course
 * entry through DispatchBillPubClass. Every method closes the context in a finally block, so early
 * returns and exceptions still release it.
 */
using Ionic.Zip;
using Model.JsonClass;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 派车采购单确认出站开单
        /// </summary>
        public bool SubmitDispatchStop(SubmitDispatchStop Model, ref string Detail)
        {
            // Stays false unless the update affects at least one row, so early returns and the
            // no-row path both report false.
            bool flag = false;
            // Joins the back-car site and the remark with no separator, so "Yard A" and "late"
            // give "Yard Alate". Null or empty parts are skipped, and if both are missing it stays
            // "". The result is reused as confirm content, course remark and sum-up remark.
            string errer = "";
            if (string.IsNullOrEmpty(Model.BackCarSite) == false)
            {
                errer = string.Concat(errer, Model.BackCarSite);
            }
            if (string.IsNullOrEmpty(Model.Remark) == false)
            {
                errer = string.Concat(errer, Model.Remark);
            }
            DbContext DBContext = DbContext.open(DbContext.DBConfigPath, Model.AccountSetNumber);
            try
            {
                var sql = string.Format(DbBaseClss.Belrator_DispatchBill_IsExitStamp);
                // Both stamps are trimmed before binding to the lookup query.
                var Databale = DbContext.FindDataTable(DBContext, sql, new
                {
                    TransactionStamp = Model.TransactionStamp.Trim(),
                    Cust_PurchaseBillDetilStamp = Model.Cust_PurchaseBillDetilStamp.Trim(),
                }, null, null, CommandType.Text);
                // Only the first returned row is examined.
                if (Databale.AsEnumerable().Count() > 0)
                {
                    // The status cell is compared as text against each enum value's IntParse
                    // result, so the column must hold the numeric form. The four statuses 审核通过,
                    // 正在审核, 超时失败 and 退回修改 each end the call with their StringParse text in Detail
                    // and a false result. Only other statuses reach the update.
                    if (Databale.Rows[0][DbBaseClss.Column_ConfirmStatus].ToString() == DbBaseClss.Belrator_DispatchBill_ConfirmStatus.审核通过.IntParse().ToString())
                    {
                        Detail = DbBaseClss.Belrator_DispatchBill_ConfirmStatus.审核通过.StringParse();
                        return flag;
                    }
                    if (Databale.Rows[0][DbBaseClss.Column_ConfirmStatus].ToString() == DbBaseClss.Belrator_DispatchBill_ConfirmStatus.正在审核.IntParse().ToString())
                    {
                        Detail = DbBaseClss.Belrator_DispatchBill_ConfirmStatus.正在审核.StringParse();
                        return flag;
                    }

                    if (Databale.Rows[0][DbBaseClss.Column_ConfirmStatus].ToString() == DbBaseClss.Belrator_DispatchBill_ConfirmStatus.超时失败.IntParse().ToString())
                    {
                        Detail = DbBaseClss.Belrator_DispatchBill_ConfirmStatus.超时失败.StringParse();
                        return flag;
                    }
                    if (Databale.Rows[0][DbBaseClss.Column_ConfirmStatus].ToString() == DbBaseClss.Belrator_DispatchBill_ConfirmStatus.退回修改.IntParse().ToString())
                    {
                        Detail = DbBaseClss.Belrator_DispatchBill_ConfirmStatus.退回修改.StringParse();
                        return flag;
                    }

                    // For the MySql constant the connection is closed first, and the update then
                    // runs with the same context.
                    if ((int)DBContext.DataBaseType == (int)Belrator_DispatchBillPara.DataBaseConstKey.MySql连接常量)
                    {
                        DBContext.CloseConnection();
                    }
                    sql = string.Format(DbBaseClss.Belrator_DispatchBill_UpdateByStamp);
                    // Binds the stamps untrimmed, unlike the lookup, and writes the user code and
                    // the combined text as confirm content.
                    int resule = DbContext.ExecuteNonQuery(DBContext, sql, new
                    {
                        UserCode = Model.UserCode,
                        queryTransactionStamp = Model.TransactionStamp,
                        queryCust_PurchaseBillDetilStamp = Model.Cust_PurchaseBillDetilStamp,
                        ConfirmContent = errer,
                    }, null, null, null);
                    // Any positive row count counts as success.
                    if (resule > 0)
                    {
                        flag = true;
                    }

                }

                // The course entry and sum-up are written whenever no early return occurred,
                // whether or not the update changed a row.
                DispatchBillPubClass Bill = new DispatchBillPubClass();
                DispatchBillPubClass.Belrator_DispatchBillCourse Dispath = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                Dispath.AccountSetNumber = Model.AccountSetNumber;
                Dispath.TransactionStamp = Model.TransactionStamp;
                Dispath.SumUpBillEntryStamp = Model.Cust_PurchaseBillDetilStamp;
                // The current warehouse comes from the first row of the earlier lookup.
                Dispath.CurWareHouse = Databale.Rows[0][DbBaseClss.Column_CurWareHouse].ToString();
                Dispath.CreateBillState = DispatchBillPubClass.Steps.采购确认出站自动开单;
                Dispath.ReceiptsType = "派车采购出站";
                Dispath.BillCreateUser = Model.UserCode;
                Dispath.Remark = errer;
                Dispath.BillCreateUserXMLConfig = "";
                var BillResule = Bill.WriteDispatchBillCourse(Dispath);

                // EditionNumber comes from this class's EditionName, and the remark is a fixed
                // prefix followed by the combined text.
                DispatchWriteGraspBillModel ProductModel = new DispatchWriteGraspBillModel();
                ProductModel.EditionNumber = EditionName;
                ProductModel.AccountSetNumber = Model.AccountSetNumber;
                ProductModel.TransactionStamp = Model.TransactionStamp;
                ProductModel.BillCreateUser = Model.Cust_PurchaseBillDetilStamp;
                ProductModel.Remark = string.Concat("确认出站失败", errer);

                Bill.WriteGraspProductSumUp(ProductModel);


            }
            finally
            {
                // Runs after early returns and exceptions alike, so the context opened above is
                // always released.
                if (DBContext != null)
                    DbContext.colsed(DBContext);
            }
            return flag;
        }

        /// <summary>
        /// 派车采购单确认回站开单
        /// </summary>
        public bool SubmitDispatchRecover(SubmitDispatchRecover Model, ref string Detail)
        {
            // Reports true only when the confirm update affects a row.
            bool flag = false;
            DbContext DBContext = DbContext.open(DbContext.DBConfigPath, Model.AccountSetNumber);
            try
            {
                var sql = string.Format(DbBaseClss.Belrator_DispatchBill_IsExitStamp);
                // Looks up by purchase bill stamp and detail stamp, both trimmed.
                var Databale = DbContext.FindDataTable(DBContext, sql, new
                {
                    Cust_PurchaseBillStamp = Model.Cust_PurchaseBillStamp.Trim(),
                    Cust_PurchaseBillDetilStamp = Model.Cust_PurchaseBillDetilStamp.Trim(),
                }, null, null, CommandType.Text);
                if (Databale.AsEnumerable().Count() > 0)
                {
                    // Only 超时失败 stops a recover; every other status goes on to the update.
                    if (Databale.Rows[0][DbBaseClss.Column_ConfirmStatus].ToString() == DbBaseClss.Belrator_DispatchBill_ConfirmStatus.超时失败.IntParse().ToString())
                    {
                        Detail = DbBaseClss.Belrator_DispatchBill_ConfirmStatus.超时失败.StringParse();
                        return flag;
                    }

                    // Uses the update text from DataBavliseBase and binds trimmed stamps along
                    // with the user code.
                    sql = string.Format(Belrator_DispatchBillPara.DataBavliseBase.DispatchBill_UpateConfirmFailByStamp);
                    int resule = DbContext.ExecuteNonQuery(DBContext, sql, new
                    {
                        UserCode = Model.UserCode,
                        QueryCust_PurchaseBillStamp = Model.Cust_PurchaseBillStamp.Trim(),
                        QueryCust_PurchaseBillDetilStamp = Model.Cust_PurchaseBillDetilStamp.Trim(),
                    }, null, null, null);
                    if (resule > 0)
                    {
                        flag = true;
                    }
                }

                // Written whenever no early return occurred; the purchase bill stamp serves as the
                // transaction stamp, with the same step and receipts type that SubmitDispatchStop
                // uses.
                DispatchBillPubClass Bill = new DispatchBillPubClass();
                DispatchBillPubClass.Belrator_DispatchBillCourse Dispath = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                Dispath.AccountSetNumber = Model.AccountSetNumber;
                Dispath.TransactionStamp = Model.Cust_PurchaseBillStamp;
                Dispath.SumUpBillEntryStamp = Model.Cust_PurchaseBillDetilStamp;
                Dispath.CurWareHouse = Databale.Rows[0][DbBaseClss.Column_CurWareHouse].ToString();
                Dispath.CreateBillState = DispatchBillPubClass.Steps.采购确认出站自动开单;
                Dispath.ReceiptsType = "派车采购出站";
                Dispath.BillCreateUser = Model.UserCode;
                // The remark is a fixed prefix, the user's name from GetUserName, "=>" and the
                // current local time formatted yyyy-MM-dd HH:mm:ss.
                Dispath.Remark = string.Concat("派车采购回站", GetUserName(Model.UserCode, Model.AccountSetNumber), "=>", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Dispath.BillCreateUserXMLConfig = "";
                Bill.WriteDispatchBillCourse(Dispath);
            }
            finally
            {
                if (DBContext != null)
                    DbContext.colsed(DBContext);
            }
            return flag;
        }

        /// <summary>
        /// 获取派车单关联单据
        /// </summary>
        public DataTable GetDispatchBillCourse(GetDispatchBillCourse model)
        {
            // Opens a context for the requested account set; the finally block below closes it.
            DbContext DBContext = DbContext.open(DbContext.DBConfigPath, model.AccountSetNumber);
            try
            {
                var sql = string.Format(DbBaseClss.Belrator_DispatchBilCourse_GetDataByTransactionStamp);
                // Filters by transaction stamp and receipts type, passed untrimmed. The table is
                // filled before the finally block closes the context.
                return DbContext.FindDataTable(DBContext, sql, new
                {
                    TransactionStamp = model.TransactionStamp,
                    ReceiptsType = model.ReceiptsType,
                }, null, null, CommandType.Text);
            }
            finally
            {
                if (DBContext != null)
                {
                    DbContext.colsed(DBContext);
                }
            }
        }
    }
}
