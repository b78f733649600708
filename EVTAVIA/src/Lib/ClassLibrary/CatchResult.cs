using System;
using log4net;

namespace ClassLibrary
{
    public static class CatchResult
    {
        private static readonly ILog log = LogManager.GetLogger("CatchResult");

        /// <summary>Logs the exception and answers its message.</summary>
        public static string Deal(Exception ex)
        {
            log.Error(ex);
            return ex.Message;
        }
    }
}
