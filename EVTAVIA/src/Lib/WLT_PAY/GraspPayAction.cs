using System;
using EVTAVIA.Controllers;
using Newtonsoft.Json;

namespace WLT_PAY
{
    /// <summary>
    /// Client of the payment platform (appSettings "PayServer"): a request's fields go as JSON to
    /// PayServer/&lt;pay type&gt;. When the platform does not answer, the result says so
    /// (ResultMsg.Failure).
    /// </summary>
    public static class GraspPayAction
    {
        public enum PayTypeEnum
        {
            bank_wlt,
            CommonRefund,
            BatchStatus1
        }

        public static ResultMsg PayAccount(GraspPayData data, PayTypeEnum type)
        {
            return Call(data, type);
        }

        public static ResultMsg SubmitPayInfo(GraspPayData data, PayTypeEnum type)
        {
            return Call(data, type);
        }

        public static ResultMsg Call(GraspPayData data, PayTypeEnum type)
        {
            string reply;
            try
            {
                reply = OutsideService.PostJson("PayServer", type.ToString(), JsonConvert.SerializeObject(data.Values));
            }
            catch (Exception ex)
            {
                return ResultMsg.Failure(ex.Message);
            }
            return JsonConvert.DeserializeObject<ResultMsg>(reply) ?? ResultMsg.Failure("The payment platform gave an empty answer.");
        }
    }
}
