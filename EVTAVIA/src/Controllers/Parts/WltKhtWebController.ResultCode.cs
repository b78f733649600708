/*
 * Provides shared ResultCode instances pairing a status code with a message. Failed and Error both
 * use "500" and differ only in message. The code, message and experMsg properties declared here
 * are separate from ResCode and ResMessage and stay unset on these instances.
 */
namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController
    {
        /// <summary>The codes the KHT interface answers with, and the fields of a save result.</summary>
        public partial class ResultCode
        {
            /// <summary>
            /// The field is readonly, but any property changed on a shared instance is seen by
            /// every caller.
            /// </summary>
            public static readonly ResultCode Success = new ResultCode { ResCode = "200", ResMessage = "Success" };
            public static readonly ResultCode Failed = new ResultCode { ResCode = "500", ResMessage = "Failed" };
            public static readonly ResultCode Error = new ResultCode { ResCode = "500", ResMessage = "Error" };
            public static readonly ResultCode GateSecurityFail = new ResultCode { ResCode = "403", ResMessage = "GateSecurityFail" };

            public string code { get; set; }
            public string message { get; set; }
            public string experMsg { get; set; }
        }
    }
}
