using EVTAVIA.Controllers;

namespace Singletons
{
    public static class General
    {
        /// <summary>Adds a code or a message to the answer's message text, separated by ";".</summary>
        public static void JoinRes(WebResResult result, object part) => result.msg = string.IsNullOrEmpty((string)result.msg) ? part.ToString() : result.msg + ";" + part;
        
        public static void JoinRes(ResponseData result, object part) => result.msg = string.IsNullOrEmpty(result.msg) ? part.ToString() : result.msg + ";" + part;
    }
}
