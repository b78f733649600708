/*
 * Handles a refund request by running three checks through LogicActionJson.JsonResponseResult
 * around a call to the WLT_PAY gateway, and returns the outcome as a JSON string. In order, it
 * checks the trade bill, DES-encrypts the refund password (and, for one refund type, the business
 * id), checks the business id and password, builds a request serial, submits a CommonRefund to
 * GraspPayAction, and then checks the serial, bill and fee. Each step writes its message into one
 * WebResResult, and any exception is logged and mapped to a single error message.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
using WLT_PAY;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 退款功能
        /// </summary>
        /// <returns></returns>
        public string SubmitRefundPw(string Business_ID, string TradeBillID, string TradeSourceBillID, string Total_Fee, string SourceTotal_Fee, string RefundPw, string RefundType)
        {
            WebResResult result = new WebResResult();
            // The result starts flagged with the init-parameter message before any check runs.
            MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_INIT_PARA);
            try
            {
                string refundKeyFirstData = LogicCommom.GetSnoo(SqlWLT(), TradeBillID);
                // At this first check, a value greater than SUCCESS ends the refund early. At the
                // two later checks, the same comparison lets the flow continue.
                if (Convert.ToInt32(LogicActionJson.JsonResponseResult(base.ActionCurrent, refundKeyFirstData)) > (int)ACTION_RESULT.SUCCESS)
                {
                    MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_INIT_DATA);
                    return LogicActionJson.objectToJson(result);
                }
                // The password is passed through ToStr and then DES-encrypted with KEY_EDES_1, so
                // the second check and the format below receive the encrypted form.
                RefundPw = OMS.Comment.EncryptHelper.desEncrypt(OMS.Comm.ToolsHelper.ToStr(RefundPw), Messages.KeyIndex.KEY_EDES_1);
                // Business_ID is encrypted only when RefundType equals WLT_REFUND_FEE. For any
                // other type it keeps the value the caller sent.
                if (OMS.Comm.ToolsHelper.ToStr(RefundType).Equals(Messages.CommonText.WLT_REFUND_FEE))
                {
                    Business_ID = OMS.Comment.EncryptHelper.desEncrypt(OMS.Comm.ToolsHelper.ToStr(Business_ID), Messages.KeyIndex.KEY_EDES_1);
                }
                string refundKeySecondData = string.Format(Messages.WLT_Manage.SNOO_SECOND_FORMAT, Business_ID, RefundPw);
                string refundKeyThirdData = Messages.FileUploadPath.FILE_UPLOAD_PATH;
                DateTime _DateNow = System.DateTime.Now;
                string reqSeq = OMS.Common.Helper.commondate.DateTimeToStrDate(ref _DateNow, OMS.Comm.Messages.DateText.DATETIME18);
                Guid g = System.Guid.NewGuid();
                // The serial joins the upload-path constant, the current timestamp and a slice of
                // a new GUID, so two calls in the same instant still differ. If the
                // GUID_START/GUID_LENGTH range does not fit, Substring throws and the catch
                // handles it.
                string repSN = refundKeyThirdData + reqSeq + g.ToString(OMS.Comm.Messages.DateText.GUIDN).Substring(Messages.SecurityMgr.GUID_START, Messages.SecurityMgr.GUID_LENGTH);
                if (Convert.ToInt32(LogicActionJson.JsonResponseResult(base.ActionCurrent, refundKeySecondData)) > (int)ACTION_RESULT.SUCCESS)
                {
                    //设置退款参数
                    GraspPayData GraspPayData = new GraspPayData();
                    // Business_ID is DES-decrypted here, so the gateway receives the decrypted
                    // value rather than the one used in the second check.
                    GraspPayData.GraspPayActions.SetParameter(GraspPayData, Messages.WLT_Manage.INIT_BUSINESS_ID, OMS.Comment.EncryptHelper.desDecrypt(OMS.Comm.ToolsHelper.ToStr(Business_ID), Messages.KeyIndex.KEY_EDES_1));
                    GraspPayData.GraspPayActions.SetParameter(GraspPayData, Messages.WLT_Manage.INIT_REP_SN, repSN);
                    GraspPayData.GraspPayActions.SetParameter(GraspPayData, Messages.WLT_Manage.INIT_SOURCE_ORDER, TradeBillID);
                    GraspPayData.GraspPayActions.SetParameter(GraspPayData, Messages.WLT_Manage.INIT_TOTAL_FEE, Total_Fee);
                    GraspPayData.GraspPayActions.SetParameter(GraspPayData, Messages.WLT_Manage.INIT_SOURCE_FEE, SourceTotal_Fee);
                    //提交退款参数
                    ResultMsg msg = WLT_PAY.GraspPayAction.SubmitPayInfo(GraspPayData, WLT_PAY.GraspPayAction.PayTypeEnum.CommonRefund);
                    // Success is judged by comparing the gateway's Flag as a string against
                    // RESULT_SUCCESS.
                    if (OMS.Comm.ToolsHelper.ToStr(msg.Flag).Equals(Messages.CommonText.RESULT_SUCCESS))
                    {
                        string repKeyFirstData = string.Format(Messages.WLT_Manage.SP, repSN, TradeBillID, Total_Fee);
                        // This check runs only after the gateway has accepted the refund. Its
                        // failure therefore reports REFUND_FAIL and the sign-data message even
                        // though the gateway call succeeded.
                        if (Convert.ToInt32(LogicActionJson.JsonResponseResult(base.ActionCurrent, repKeyFirstData)) > (int)ACTION_RESULT.SUCCESS)
                        {
                            MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_SUCCESS);
                            return LogicActionJson.objectToJson(result);
                        }
                        MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_FAIL);
                        MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_RESULT_SIGN_DATA);
                        return LogicActionJson.objectToJson(result);
                    }
                    // On a gateway failure, the gateway's own message is returned to the caller.
                    MessageHelper.result_flag(result, msg.Message);
                    return LogicActionJson.objectToJson(result);
                }
                MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_SNOOSECOND_DATA);
                return LogicActionJson.objectToJson(result);
            }
            catch (Exception e)
            {
                // Every exception, including conversion errors from Convert.ToInt32, ends here.
                // The trimmed exception text goes to the error log alongside the result.
                MessageHelper.result_flag(result, Messages.WLT_Manage.REFUND_SNOOSECOND_EXCEPTION);
                GTB_COMMON.LogicLog.WriteErrorLog(result, GTB_COMMON.LogicObject.TrimMessage(e));
                return LogicActionJson.objectToJson(result);
            }
        }
    }
}
