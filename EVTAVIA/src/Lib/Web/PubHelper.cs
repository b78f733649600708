using System;

namespace EVTAVIA.Controllers
{
    public static class PubHelper
    {
        public static WebResResult InitRuquest()
        {
            return new WebResResult();
        }

        /// <summary>The condition a dispatch-status query adds for a result code: it is not in this repository.</summary>
        public static string AddResultCode(string sql, string code)
        {
            throw new NotSupportedException("PubHelper.AddResultCode: the condition for result code " + code + " is not in this repository");
        }

        public static string GetExceptionMessage(Exception ex)
        {
            return ex.Message;
        }
    }
}
