/*
 * Serves the mobile expense-bill endpoints. Each public method resolves a per-user database
 * context with GetDBModelByUserCode, hands the query or update to MoneyBillDAL or
 * MoneyBillAuditHandleDAL, and wraps the outcome in a HashObject started from
 * GetRequestOkHashBase. Submit, repeal and audit copy the DAL's code, message and bill number out
 * parameters into the response. List queries either serialize a DataTable to a JSON array or pass
 * code, message, count and table to GetHashObject. Only submit and audit send push notifications,
 * and only after the DAL reports ResultCode.Success; the class declares no fields, so calls share
 * nothing but the base class.
 */
using System;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System.Data.SqlClient;
using System.Data;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BLL.Interface
{
    public class MoneyBill : BaseInterfaceBLL
    {
        public MoneyBill()
        { }

        /// <summary>
        /// 提交费用审批
        /// </summary>
        /// <returns></returns>
        public HashObject GetHandleResult(SubmitMoneyBillModel smbm)
        {
            /* 
             * 1.先判断是不是如果是直接上级领导审批
             * 下级审批 直接上级审批通过就行
             * 如果是自己审批 必须要直接上级审批
             * 选择了代办的人
             * 单据状态变为（审批中）
             * 2.如果不是直接上级领导审批
             * 选择的代办的审批人必须是直接上级领导
             * 单据状态（待审批）
             */
            string code = string.Empty;
            string messagesInfo = string.Empty;
            string Return_ID = string.Empty;//返回费用单号

            // Every method starts this way; the DAL calls that follow run against the database
            // described by bpi for this user code.
            BasePhoneInterface bpi = GetDBModelByUserCode(smbm.UserCode);
            // The DAL reports its outcome only through the three out parameters, and the response
            // carries all three even when code is not a success code.
            MoneyBillDAL.SubmitMoneyBill(bpi, smbm, out code, out messagesInfo, out Return_ID);
            HashObject retHo = GetRequestOkHashBase();

            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Code, code);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Message, messagesInfo);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Return_ID, Return_ID);


            // A failed submit never notifies anyone, and the notification cannot change the code
            // or message already placed in retHo.
            if (code == ResultCode.Success)
            {
                SendMessageXG mxgd = new SendMessageXG();
                //发送推送消息给领导 （通知领导审批）
                mxgd.SendMessage(smbm.Auditer, smbm.LoginUser, "", smbm.SHTabDescribe, MessageXGDescription.CostAuditTitile, "", smbm.SHTabName, smbm.UserCode, "");
            }

            return retHo;
        }
        /// <summary>
        /// 我的费用单据查询
        /// </summary>
        /// <param name="gmbm"></param>
        /// <returns></returns>
        public HashObject GetMoneyBillList(GetMoneyBillListModel gmbm)
        {
            int pagesize = NewPageSize;
            int index = (int.Parse(gmbm.PageIndex) - 1) * pagesize;
            BasePhoneInterface bpi = GetDBModelByUserCode(gmbm.UserCode);
            // The whole request model goes to the DAL, so filtering and paging by PageIndex happen
            // there rather than in this method.
            DataTable dtRange = MoneyBillDAL.GetMoneyBillList(bpi, gmbm);
            // AddCheckUrl gets a zero-based page number: PageIndex "1" gives 0 and "3" gives 2;
            // int.Parse throws if PageIndex is null or not an integer string.
            dtRange = this.AddCheckUrl(dtRange, int.Parse(gmbm.PageIndex) - 1);
            HashObject retHo = GetRequestOkHashBase();
            retHo.SetPropertyValue(MoneyBillSubmitName.ReturnObject, JsonSerializeHandle.ConvertDataTableToJsonArry(dtRange));
            return retHo;
        }
        /// <summary>
        /// 获得费用单据图片
        /// </summary>
        /// <param name="gmbImg"></param>
        /// <returns></returns>
        public HashObject GetMoneyBillImage(GetMbImage_GetMbAuditDetail_SubmitRepealMb gmbImg)
        {
            BasePhoneInterface bpi = GetDBModelByUserCode(gmbImg.UserCode);
            // Image and audit-detail lookups share one request model type but store their arrays
            // under different return-name keys.
            DataTable dt = MoneyBillAuditHandleDAL.GetMbImage(bpi, gmbImg);
            HashObject retHo = GetRequestOkHashBase();
            retHo.SetPropertyValue(GetMbImage_GetMbAuditDetailReturnName.ReturnObject, JsonSerializeHandle.ConvertDataTableToJsonArry(dt));
            return retHo;
        }
        /// <summary>
        /// 获得审核明细
        /// </summary>
        /// <param name="gmbAD"></param>
        /// <returns></returns>
        public HashObject GetMoneyBillAuditDetail(GetMbImage_GetMbAuditDetail_SubmitRepealMb gmbAD)
        {
            BasePhoneInterface bpi = GetDBModelByUserCode(gmbAD.UserCode);
            DataTable dt = MoneyBillAuditHandleDAL.GetMoneyBillAuditDetail(bpi, gmbAD);
            HashObject retHo = GetRequestOkHashBase();
            retHo.SetPropertyValue(GetMbAuditDetailReturnName.ReturnObject, JsonSerializeHandle.ConvertDataTableToJsonArry(dt));
            return retHo;
        }
        /// <summary>
        /// 用户提交撤销操作
        /// </summary>
        /// <returns></returns>
        public HashObject SubmitRepealMoneyBill(GetMbImage_GetMbAuditDetail_SubmitRepealMb srMb)
        {
            string code = string.Empty;
            string messagesInfo = string.Empty;
            string Return_ID = string.Empty;//返回费用单号
            BasePhoneInterface bpi = GetDBModelByUserCode(srMb.UserCode);
            // Repeal sends no notification; whatever code and message the DAL returns are passed
            // back unchanged.
            MoneyBillAuditHandleDAL.SubmitRepealMoneyBill(bpi, srMb, out code, out messagesInfo, out Return_ID);
            HashObject retHo = GetRequestOkHashBase();
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Code, code);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Message, messagesInfo);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Return_ID, Return_ID);
            return retHo;
        }


        /// <summary>
        /// 提交审核
        /// </summary>
        /// <param name="saMb"></param>
        /// <returns></returns>
        public HashObject SubmitAuditMoneyBill(SubmitAuditMoneyBillModel saMb)
        {
            string code = string.Empty;
            string messagesInfo = string.Empty;
            string Return_ID = string.Empty;//返回费用单号
            // This value is only a starting point, because the next call passes notAudit as an out
            // argument and the DAL overwrites it before it is read.
            bool notAudit = Model.JsonClass.SubmitAuditMoneyBillModel.NotAuditString == saMb.RepealTranTabIds;//标记通过的字符串
            BasePhoneInterface bpi = GetDBModelByUserCode(saMb.UserCode);
            MoneyBillAuditHandleDAL.SubmitAuditMoneyBill(bpi, saMb, out code, out messagesInfo, out Return_ID, out notAudit);
            // The push path needs DAL success and the DAL's notAudit flag agreeing with the
            // request's own comparison; e.g. RepealTranTabIds equal to NotAuditString with the DAL
            // returning true pushes, while the DAL returning false skips and returns the DAL's
            // result.
            if (code == ResultCode.Success && notAudit == (SubmitAuditMoneyBillModel.NotAuditString == saMb.RepealTranTabIds))
            {
                // If anything in this block throws, the exception is swallowed and code and
                // message keep the values they had, e.g. the DAL's values when XGPushNotifyOne or
                // SendMessage fails.
                try
                {
                    // Both message objects come from the same request: one built with the bill
                    // number, the other with ResultCode.XGPushAddTag followed by "True" or "False"
                    // from notAudit.ToString().
                    string Resutl = PhoneInterface.XGPushNotifyOne(MoneyBillAuditHandleDAL.GetStanderMsgObject(bpi, saMb, Return_ID), MoneyBillAuditHandleDAL.GetStanderMsgObject(bpi, saMb, ResultCode.XGPushAddTag + notAudit.ToString()));
                    // Only a successful push triggers the second notification and resets the
                    // result to success with an empty message.
                    if (Resutl == ResultCode.Success)//如果消息推送通了，就是用 新逻辑。
                    {
                        new SendMessageXG().SendMessage(MoneyBillAuditHandleDAL.GetMessageXG(bpi, saMb, Return_ID), saMb.LoginUserCode, "", saMb.SHTabDescribe, MessageXGDescription.CostAuditTitile, "", saMb.SHTabName, saMb.UserCode, "");
                        code = ResultCode.Success;
                        messagesInfo = "";
                    }
                    else
                    {
                        // Here code stays the DAL's success value while the message becomes the
                        // push result text.
                        messagesInfo = Resutl;
                    }
                }
                catch (Exception)
                {
                }
            }
            HashObject retHo = GetRequestOkHashBase();
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Code, code);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Message, messagesInfo);
            retHo.SetPropertyValue(MoneyBillSubmitReturnName.Return_ID, Return_ID);
            return retHo;
        }

        /// <summary>
        /// 查询已提交费用单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetMySubmitMoneyBillList(CostApprovalRequestModel Model)
        {
            string code = ResultCode.Success;
            string resultMsg = string.Empty;
            string billCount = string.Empty;//获取单据总条数
            BasePhoneInterface bpi = GetDBModelByUserCode(Model.UserCode);
            // This mutates the caller's model; the same DAL method serves both the submitted and
            // approved lists, and this field selects which one.
            Model.AuditTypeEnum = AuditTypeEnum.MySubmit;
            // billCount is the total number of bills as a string, returned next to the page table
            // so the client can page.
            DataTable dt = MoneyBillDAL.GetMySubmitOrApprovalMoneyBillList(bpi, Model, out code, out resultMsg, out billCount);
            return GetHashObject(GetRequestOkHashBase(), code, resultMsg, billCount, dt);
        }

        /// <summary>
        /// 查询已审批费用单
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetMyApprovalMoneyBillList(CostApprovalRequestModel Model)
        {
            string code = ResultCode.Success;
            string resultMsg = string.Empty;
            string billCount = string.Empty;//获取单据总条数
            BasePhoneInterface bpi = GetDBModelByUserCode(Model.UserCode);
            // Same query as GetMySubmitMoneyBillList with the type switched to MyApproval.
            Model.AuditTypeEnum = AuditTypeEnum.MyApproval;
            DataTable dt = MoneyBillDAL.GetMySubmitOrApprovalMoneyBillList(bpi, Model, out code, out resultMsg, out billCount);
            return GetHashObject(GetRequestOkHashBase(), code, resultMsg, billCount, dt);
        }

        /// <summary>
        /// 费用报销状态查询
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public HashObject GetMoneyBillStatus(BillStatusRequestModel Model)
        {
            string code = ResultCode.Success;
            string resultMsg = string.Empty;
            string billCount = string.Empty;//获取单据总条数
            BasePhoneInterface bpi = GetDBModelByUserCode(Model.UserCode);
            // The status query sets no AuditTypeEnum and has its own DAL method, but returns the
            // same code, message, count and table shape.
            DataTable dt = MoneyBillDAL.GetMoneyBillStatus(bpi, Model, out code, out resultMsg, out billCount);
            return GetHashObject(GetRequestOkHashBase(), code, resultMsg, billCount, dt);
        }
    }
}
