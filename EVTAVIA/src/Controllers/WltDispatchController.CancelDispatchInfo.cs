/*
 * Cancels dispatch for the selected bills in three stages that share one DbContext. First,
 * per-bill SQL fragments from resource templates are combined into two queries, which fill upDT
 * and downDT. Next, each bill's state is read with a parameterized query. For matching bills, a
 * cancel step is recorded, a grasp bill is written and the KHT index parties are cleared. Finally,
 * two dispatch notifications are sent from the tables filled in the first stage. The result is
 * success unless one of these writes fails or an exception escapes.
 */
using System.Net.Http.Headers;
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using static Model.Web_Query;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI.WebControls;
using Model.JsonClass;
using Singletons;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 订单调度控制器
    /// </summary>
    public partial class WltDispatchController : BaseController
    {
        #region 取消调度
        /// <summary>
        /// 订单调度中，取消所选调度单的调度，记录调度过程并发送通知
        /// </summary>
        /// <param name="CheckData">调度单数据集合</param>
        /// <returns></returns>
        public string CancelDispatchInfo(List<CheckedDispatchBillModel> CheckData)
        {
            // RetState stays error unless control reaches the final state assignment after the
            // inner block.
            WebResResult res = new WebResResult();
            res.RetState = ResultEncoding.error;
            string sqlCodeup = "";
            string sqlCodedown = "";
            string checkSql;
            // allRecorded can only turn false. With three bills where the second's index update
            // fails, the reply is error even though the other writes were made.
            bool allRecorded = true;

            DataTable upDT;
            DataTable downDT;
            DbContext dbContext;
            SendMessageXG sendMessage;
            SendMessageXG.SendMessageDispatchModel messageModel;
            try
            {
                checkSql = "";
                upDT = new DataTable();
                downDT = new DataTable();
                // One context, opened with the current user name, serves every query and is
                // released in the finally block.
                dbContext = new DbContext(Connection.WLTWEB, this.currentUserName);
                try
                {
                    // Failures in this stage are swallowed, so upDT may already be filled when
                    // downDT fails, and processing continues either way.
                    try
                    {
                        foreach (var item in CheckData)
                        {
                            // Each bill appends one fragment to each batch, and EscapeSqlText
                            // doubles the quotes in every value placed into the text.
                            sqlCodeup += string.Format(StringResources.GetErrorMessage(417132), EscapeSqlText(item.BillSN), EscapeSqlText(item.DispatchSN), EscapeSqlText(item.IsSeller), EscapeSqlText(item.BuyerAccount));
                            sqlCodedown += string.Format(StringResources.GetErrorMessage(419110), EscapeSqlText(item.BillSN), EscapeSqlText(item.DispatchSN), EscapeSqlText(item.BuyerAccount));
                        }
                        // With an empty CheckData, no query runs and both tables stay empty, so
                        // the later sends receive empty tables.
                        if (!string.IsNullOrEmpty(sqlCodeup))
                        {
                            // The wrapping template turns all the fragments into one statement, so
                            // each direction takes a single round trip.
                            sqlCodeup = string.Format(StringResources.GetErrorMessage(420236), sqlCodeup);
                            upDT = dbContext.ExecuteDataTable(sqlCodeup, null, null, null, CommandType.Text);
                        }
                        if (!string.IsNullOrEmpty(sqlCodedown))
                        {
                            sqlCodedown = string.Format(StringResources.GetErrorMessage(421656), sqlCodedown);
                            downDT = dbContext.ExecuteDataTable(sqlCodedown, null, null, null, CommandType.Text);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    foreach (CheckedDispatchBillModel item in CheckData)
                    {
                        // The text is the same on every pass; each bill's values go in as
                        // parameters from the anonymous object.
                        checkSql = string.Format(StringResources.GetErrorMessage(423172));
                        DataTable dt = dbContext.ExecuteDataTable(checkSql, new { item.BillSN, item.DispatchSN, item.SellerAccount }, null, null, CommandType.Text);
                        if (dt.Rows.Count > 0)
                        {
                            // Only the first row's column is compared. Bills with no rows or
                            // another value are skipped and leave allRecorded unchanged.
                            if (dt.Rows[0][StringResources.GetErrorMessage(426016)].ToString() == StringResources.GetErrorMessage(66866))
                            {
                                DispatchBillPubClass ab = new DispatchBillPubClass();
                                DispatchBillPubClass.Belrator_DispatchBillCourse _course = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                                _course.UserID = this.currentUserName;
                                _course.DispatchSN = item.DispatchSN;
                                _course.BillSN = item.BillSN;
                                _course.BuyerAccount = item.BuyerAccount;
                                _course.Step = DispatchBillPubClass.Steps.CancelDispatch;
                                _course.StepName = StringResources.GetErrorMessage(348438);
                                _course.OperatorName = this.currentRealName;
                                _course.Remark = "";
                                _course.Title = StringResources.GetErrorMessage(426035);
                                // The three writes run in sequence, and an earlier failure does
                                // not stop the later ones.
                                bool courseResult = ab.AddDispatchBillCourse(_course);

                                Model.JsonClass.DispatchWriteGraspBillModel _AbRstSrc = new Model.JsonClass.DispatchWriteGraspBillModel();
                                _AbRstSrc.UserID = this.currentUserID;
                                _AbRstSrc.UserName = this.currentUserName;
                                _AbRstSrc.BillSN = item.BillSN;
                                _AbRstSrc.DispatchBillSN = item.DispatchSN;
                                _AbRstSrc.PageTitle = "";
                                _AbRstSrc.NowModelName = StringResources.GetErrorMessage(347269);
                                bool graspResult = ab.DispatchWriteGraspBill(_AbRstSrc);

                                DispatchBillPubClass.UpdateBelratorKHTBillIndexModel _khtbillindex = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                                _khtbillindex.UserID = this.currentUserName;
                                _khtbillindex.DispatchSN = item.DispatchSN;
                                _khtbillindex.BillSN = item.BillSN;
                                // The party fields are sent as empty strings.
                                _khtbillindex.Originator = "";
                                _khtbillindex.Beneficiary = "";
                                _khtbillindex.OriginatorName = "";
                                _khtbillindex.BeneficiaryName = "";
                                bool abc = ab.UpdateKHTBillIndex(_khtbillindex);
                                if (!courseResult || !graspResult || !abc)
                                    allRecorded = false;
                            }
                        }
                    }

                    // Both notifications go out even when no bill matched or a write failed.
                    sendMessage = new SendMessageXG();
                    messageModel = new SendMessageXG.SendMessageDispatchModel();
                    messageModel.MessageType = IntConstants.GetValue(123352);
                    messageModel.SendMode = IntConstants.GetValue(123356);
                    messageModel.Priority = IntConstants.GetValue(123360);
                    messageModel.Category = IntConstants.GetValue(123364);
                    messageModel.SenderName = this.currentRealName;
                    messageModel.CompanyID = this.currentCompanyID;
                    messageModel.SenderAccount = this.currentUserName;
                    messageModel.SenderID = this.currentUserID;
                    messageModel.CompanyName = this.currentCompanyName;
                    sendMessage.SendDispatchMessage(upDT, messageModel);

                    // The second batch gets a fresh model, so nothing set during the first send
                    // carries over; only the four constant values differ.
                    messageModel = new SendMessageXG.SendMessageDispatchModel();
                    messageModel.MessageType = IntConstants.GetValue(123368);
                    messageModel.SendMode = IntConstants.GetValue(123372);
                    messageModel.Priority = IntConstants.GetValue(123376);
                    messageModel.Category = IntConstants.GetValue(123380);
                    messageModel.SenderName = this.currentRealName;
                    messageModel.CompanyID = this.currentCompanyID;
                    messageModel.SenderAccount = this.currentUserName;
                    messageModel.SenderID = this.currentUserID;
                    messageModel.CompanyName = this.currentCompanyName;
                    sendMessage.SendDispatchMessage(downDT, messageModel);
                }
                finally
                {
                    // Disposal runs on every exit from the inner block, including exceptions,
                    // before the outer catch builds a reply.
                    if (dbContext != null)
                        dbContext.Disposal();
                }
                res.RetState = allRecorded ? ResultEncoding.success : ResultEncoding.error;
                return JsonHellper.Serialize(res);
            }
            catch (Exception ex)
            {
                // RetMsg gets the full exception text including the stack trace, DataResult gets a
                // resource message, and the state stays error.
                res.RetMsg = ex.ToString();
                res.DataResult = StringResources.GetErrorMessage(426050);
                return JsonHellper.Serialize(res);
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and single quotes are doubled for use
        /// inside quoted SQL literals, so a'b becomes a''b.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

    }
}
