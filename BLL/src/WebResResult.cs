using Newtonsoft.Json;

namespace BLL
{
    /// <summary>The reply of the shop's upload actions: result, message, error text and data.</summary>
    public class WebResResult
    {
        public WebResResult()
        {
            msg = "";
            errmsg = "";
        }

        /// <summary>0 done, -1 failed.</summary>
        public int res { get; set; }

        public string msg { get; set; }

        public string errmsg { get; set; }

        public object Data { get; set; }
    }
}
