using System;
using EVTAVIA.Controllers;
using Newtonsoft.Json;

namespace RALMEVEL_PAY
{
    /// <summary>Account queries to the payment platform (appSettings "PayServer"); when it does not answer, RetCode is "-1" and Msg says why.</summary>
    public static class GraspPayAction
    {
        public enum PayTypeEnum
        {
            CATEGORY
        }

        public static ResultMsg GetPayAccountInfo(GraspPayData data, PayTypeEnum type)
        {
            string reply;
            try
            {
                reply = OutsideService.PostJson("PayServer", type.ToString(), JsonConvert.SerializeObject(data.Values));
            }
            catch (Exception ex)
            {
                return new ResultMsg { RetCode = "-1", Msg = ex.Message };
            }
            return JsonConvert.DeserializeObject<ResultMsg>(reply) ?? new ResultMsg { RetCode = "-1", Msg = "The payment platform gave an empty answer." };
        }
    }
}
