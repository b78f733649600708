/*
 * Two dispatch-bill stop actions, each returning a WebResResult rendered by toString().
 * JudgeStopDispatchBillEligibility builds two SQL fragments from every checked bill, using
 * resource text pieces and escaped bill fields. It runs a templated query and, only if that finds
 * nothing, a second query. It answers code 1 with the rows of whichever query found some, and code
 * 0 when neither did. SaveStopDispatch fills one SubmitDispatchStop request with the caller's
 * identity and token, grows it bill by bill, and asks HaveHaleDispatch before each terminal
 * message, stopping at the first refusal.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using Model;
using BLL;
using DBUtility;
using System.Web.Script.Serialization;
using static Model.Web_Query;
using DBUtility.PhoneInterface;
using System.ServiceModel;
using Newtonsoft.Json;
using Model.JsonClass;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 校验运单是否符合停运条件
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public String JudgeStopDispatchBillEligibility(SaveStopDispatchModel data)
        {
            WebResResult result = new WebResResult();
            // Code starts at 1, so an exception caught below also returns code 1.
            result.setCode(1);
            try
            {
                string str = StringResources.GetErrorMessage(96171);
                string detailStr = "";
                // Each bill adds one piece to detailStr and one to str, so both fragments grow in
                // list order; an empty list leaves them as just their opening and closing pieces.
                foreach (CheckedDispatchBillModel bill in data.CheckedDispatchBillList)
                {
                    string billId = EscapeSqlValue(bill.DISPATCHBILL_ID);
                    string vehicleNo = EscapeSqlValue(bill.VEHICLENO);
                    string powerPlateNumber = EscapeSqlValue(bill.VEHICLEPOWERPLATENUMBER);
                    detailStr = detailStr + StringResources.GetErrorMessage(426065) + billId
                        + StringResources.GetErrorMessage(426084) + vehicleNo
                        + StringResources.GetErrorMessage(426105) + powerPlateNumber
                        + StringResources.GetErrorMessage(426130) + EscapeSqlValue(bill.DISPATCHBILLDETAIL_ID)
                        + StringResources.GetErrorMessage(426159);
                    str += string.Format(StringResources.GetErrorMessage(384808) + billId
                        + StringResources.GetErrorMessage(356066) + vehicleNo
                        + StringResources.GetErrorMessage(356029) + powerPlateNumber
                        + StringResources.GetErrorMessage(384829));
                }
                // Strips trailing spaces and then trailing commas left by the last per-bill piece,
                // before the closing resource piece is added.
                str = str.Trim().TrimEnd(new char[] { ' ' });
                str = str.TrimEnd(new char[] { ',' }) + StringResources.GetErrorMessage(96224);
                detailStr += StringResources.GetErrorMessage(426204);
                DbContext dbContext = new DbContext(this);
                try
                {
                    // The template receives the bill fragment and the detail fragment as its two
                    // placeholders.
                    string sql = string.Format(StringResources.GetErrorMessage(428293), str, detailStr);
                    DataTable dt = DBUtility.SQLDataBase.GetData(dbContext, sql);
                    if (Convert.ToInt32(dt.Rows.Count) > 0)
                    {
                        result.setCode(1);
                        result.setList(dt);
                        return result.toString();
                    }
                    else if (dbContext.State == ConnectionState.Open)
                    {
                        dbContext.Close();
                    }
                    // The second query uses only the bill fragment, not detailStr.
                    sql = StringResources.GetErrorMessage(416383) + str;
                    DataTable dt2 = SQLDataBase.GetData(dbContext, sql);
                    if (Convert.ToInt32(dt2.Rows.Count) > 0)
                    {
                        result.setCode(1);
                        result.setList(dt2);
                        return result.toString();
                    }
                    result.setCode(0);
                    return result.toString();
                }
                finally
                {
                    // Runs on every path, including the early returns with rows.
                    if (dbContext != null)
                    {
                        dbContext.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text becomes the message while the list holds a fixed failure
                // text.
                result.setMessage(e.Message);
                result.setList("校验运单停运条件失败");
                return result.toString();
            }
        }


        /// <summary>
        /// 保存停运单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public String SaveStopDispatch(SaveStopDispatchModel data)
        {
            WebResResult result = new WebResResult();
            // Default failure message; the code is only set on the success path.
            result.setMessage("更新运单停运失败");
            try
            {
                //创建底层接口Model
                BasePhoneInterface bpi = new BasePhoneInterfaceFactory().getInstance(this);
                //创建接口数据Model
                SubmitDispatchStop ssil = new SubmitDispatchStop();
                ssil.LoginUid = this.userID;
                ssil.OperUid = this.uid;
                ssil.JsonComm = data;
                ssil.UserType = this.userType;
                // The token comes from BaseHashCommon for this controller and is sent with every
                // HaveHaleDispatch call in the loop.
                ssil.Token = new BaseHashCommon().getToken(this);
                //调用停运单方法
                string strReason = "";
                foreach (CheckedDispatchBillModel bill in data.CheckedDispatchBillList)
                {
                    // BatchIds and Vris accumulate, so the check for the n-th bill carries the ids
                    // and vehicles of bills 1..n.
                    ssil.BatchIds.Add(bill.DISPATCHBILL_ID);
                    ssil.Vris.Add(bill.VEHICLENO);
                    // strReason is filled by reference; on a refusal the method returns at once,
                    // after messages have already gone out for earlier bills.
                    bool haleHaveDispatch = this.HaveHaleDispatch(bpi, ssil, ref strReason);
                    if (haleHaveDispatch == true)
                    {
                        result.setMessage(strReason);
                        result.setList("更新运单停运失败");
                        return result.toString();
                    }
                    else
                    {
                        // Bill object used only to look up the bill info that is sent with the
                        // terminal message.
                        DispatchUserGetBillObject gbc = new DispatchUserGetBillObject();
                        gbc.ID = bill.DISPATCHBILL_ID;
                        gbc.DispatchCode = "";
                        gbc.VehicleNo = bill.VEHICLENO;
                        gbc.PlanNetWeight = bill.PLANNETWEIGHT;
                        gbc.Remark = (bill.REMARK.IsNullOrEmpty() ? "" : bill.REMARK);
                        gbc.VehiclePowerPlateNumber = bill.VEHICLEPOWERPLATENUMBER;
                        //向终端发送消息
                        SendMessageXG sendMessageXG = new SendMessageXG();
                        SendMessageXG.SendMessageDispatchModel sendMessageModel = new SendMessageXG.SendMessageDispatchModel();
                        // Fixed message fields: deal type 22, both state values 0, and an empty
                        // dispatch code.
                        sendMessageModel.DealType = 22;
                        sendMessageModel.BaseBillState = 0;
                        sendMessageModel.FinishedState = 0;
                        sendMessageModel.DispatchCode = "";
                        sendMessageModel.VehicleNo = bill.VEHICLENO;
                        sendMessageModel.Remark = (bill.REMARK.IsNullOrEmpty() ? "" : bill.REMARK);
                        sendMessageModel.VehiclePowerPlateNumber = bill.VEHICLEPOWERPLATENUMBER;
                        sendMessageXG.SendMessage(PhoneManagerCommon.getBillInfo(this, gbc), sendMessageModel);
                    }
                }
                // Reached only when no bill was refused; code 0 with a success text.
                result.setCode(0);
                result.setList("更新运单停运成功");
                return result.toString();
            }
            catch (Exception e)
            {
                result.setMessage(e.Message);
                result.setList("更新运单停运失败");
                return result.toString();
            }
        }

    }
}
