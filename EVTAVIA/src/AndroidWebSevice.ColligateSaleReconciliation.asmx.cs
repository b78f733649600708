/*
 * Runs the comprehensive sales platform's daily reconciliation in four steps. For each step it
 * builds a serial from today's date plus a step suffix (4.1 to 4.4) and asks SubmitBill for that
 * serial's status. A step runs only when its status converts to zero. Steps 4.1 to 4.3 go through
 * OperateDlyAccountQudaoRebateCash, and step 4.4 goes through OperateDlyAccountColligateSale; both
 * receive the service itself, the request object and the serial. Each step that runs adds one
 * ColligateSaleDlyAccount result to the caller's list, in step order.
 */
using BLL.Interface;
using DBUtility;
using Model;
using Model.JsonClass;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Services;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {


        #region 综合销售平台返利日结账对账
        /// <summary>
        /// 综合销售平台返利日结账对账
        /// </summary>
        private   void WLT_DlyAccountColligateSale(Model.JsonClass.RootObject back, ref List<ColligateSaleDlyAccount> MsgModel)
        {
            // The caller's list is replaced, not appended to, so when no step runs the caller gets
            // back an empty list.
            MsgModel = new List<ColligateSaleDlyAccount>();
            ColligateSaleDlyAccount info = null;
            BLL.Interface.Belrator_BillIndex bll = new BLL.Interface.Belrator_BillIndex();
            BLL.Interface.SubmitBill bp = new BLL.Interface.SubmitBill();

            // CanSaleMoney and message are shared by all four steps through ref, so each
            // reconciliation call starts with whatever the previous step left in them.
            bool isSucceed = true;
            string CanSaleMoney = "";
            string message = "";

            #region 判断未对账账
            // The date is read once, so all four serials carry the same day even if the steps run
            // across midnight. For the first step the serial is this date followed directly by
            // 4.1.
            string dateTimeNow = DateTime.Now.ToString("yyyyMMdd");

            //4.1综合销售资金账户未返点对账
            string ColligateSale_4_1 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.1");
            //4.2 综合销售资金账户已返点对账
            string ColligateSale_4_2 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.2");
            //4.3综合销售资金账户交易手续费返还对账
            string ColligateSale_4_3 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.3");
            //4.4综合销售本金账户分佣对账
            string ColligateSale_4_4 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.4");
            #endregion
            #region 综合销售平台未返点对账
            // Convert.ToInt32 turns a null status into 0, so a missing status also runs the step.
            // A non-numeric status throws FormatException and stops the remaining steps. Any
            // nonzero value, such as 1, skips the step and adds nothing to the list.
            if (Convert.ToInt32(ColligateSale_4_1) == 0)
            {
                CommonFun.Insertloginfo(bll.GetUserId(), "综合销售平台未返点对账：请求进入");
                info = new ColligateSaleDlyAccount();
                // Success comes back as the return value, while the amount and message are filled
                // through ref. The message is never copied into the result.
                isSucceed = OperateDlyAccountQudaoRebateCash(this, back, dateTimeNow + "4.1", ref CanSaleMoney, ref message);//综合销售平台未返点对账 流水号规则：yyyyMMdd4.1
                if (isSucceed)
                {
                    // A null amount from the reconciliation call is reported as an empty string.
                    CanSaleMoney = CanSaleMoney ?? "";
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.操作成功.GetCode();
                    info.WLT_MCODE2 = "";
                    info.CanSaleMoney = CanSaleMoney;
                }
                else//失败
                {
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.系统异常.GetCode();
                    // On failure the secondary code is the serial's status read again after the
                    // attempt, not the value read before it.
                    info.WLT_MCODE2 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.1");
                    info.CanSaleMoney = "";
                }
                // The result time is read at the end of the step, so it can differ from the date
                // inside the serial.
                info.WLT_MDATE = DateTime.Now.ToString("yyyyMMddHHmmss");
                MsgModel.Add(info);
            }
            #endregion
            #region 综合销售平台返点对账
            if (Convert.ToInt32(ColligateSale_4_2) == 0)//已返点对账情况
            {
                CommonFun.Insertloginfo(bll.GetUserId(), "综合销售平台返点对账：请求进入");
                info = new ColligateSaleDlyAccount();
                isSucceed = OperateDlyAccountQudaoRebateCash(this, back, dateTimeNow + "4.2", ref CanSaleMoney, ref message);//综合销售平台返点对账 流水号规则：yyyyMMdd4.2
                if (isSucceed)
                {
                    CanSaleMoney = CanSaleMoney ?? "";
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.操作成功.GetCode();
                    info.WLT_MCODE2 = "";
                    info.CanSaleMoney = CanSaleMoney;
                }
                else//失败
                {
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.系统异常.GetCode();
                    info.WLT_MCODE2 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.2");
                    info.CanSaleMoney = "";
                }
                info.WLT_MDATE = DateTime.Now.ToString("yyyyMMddHHmmss");
                MsgModel.Add(info);
            }
            #endregion
            #region 综合销售平台手续费对账返点
            // This step follows the same pattern as step 4.1, using the serial suffix 4.3.
            if (Convert.ToInt32(ColligateSale_4_3) == 0)//已返点对账情况
            {
                CommonFun.Insertloginfo(bll.GetUserId(), "综合销售平台手续费返点对账：请求进入");
                info = new ColligateSaleDlyAccount();
                isSucceed = OperateDlyAccountQudaoRebateCash(this, back, dateTimeNow + "4.3", ref CanSaleMoney, ref message);//综合销售平台手续费对返点对账 流水号规则：yyyyMMdd4.3
                if (isSucceed)
                {
                    CanSaleMoney = CanSaleMoney ?? "";
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.操作成功.GetCode();
                    info.WLT_MCODE2 = "";
                    info.CanSaleMoney = CanSaleMoney;
                }
                else//失败
                {
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.系统异常.GetCode();
                    info.WLT_MCODE2 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.3");
                    info.CanSaleMoney = "";
                }
                info.WLT_MDATE = DateTime.Now.ToString("yyyyMMddHHmmss");
                MsgModel.Add(info);
            }
            #endregion
            #region 综合销售平台佣金对账
            if (Convert.ToInt32(ColligateSale_4_4) == 0)
            {
                CommonFun.Insertloginfo(bll.GetUserId(), "综合销售平台佣金对账：请求进入");
                info = new ColligateSaleDlyAccount();
                // Unlike steps 4.1 to 4.3, the 4.4 serial is handled by
                // OperateDlyAccountColligateSale.
                isSucceed = OperateDlyAccountColligateSale(this, back, dateTimeNow + "4.4", ref CanSaleMoney, ref message);//4.4综合销售平台佣金对账 流水号规则：yyyyMMdd4.4
                if (isSucceed)
                {
                    CanSaleMoney = CanSaleMoney ?? "";
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.操作成功.GetCode();
                    info.WLT_MCODE2 = "";
                    info.CanSaleMoney = CanSaleMoney;
                }
                else//失败
                {
                    info.WLT_MCODE1 = MCWSAPI.MCWSResult.系统异常.GetCode();
                    info.WLT_MCODE2 = bp.GetDlyAccountStatus(bll.GetUserId(), dateTimeNow + "4.4");
                    info.CanSaleMoney = "";
                }
                info.WLT_MDATE = DateTime.Now.ToString("yyyyMMddHHmmss");
                MsgModel.Add(info);
            }
            #endregion
        }
        #endregion
    }
}
