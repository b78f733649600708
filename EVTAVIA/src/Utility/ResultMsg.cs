namespace EVTAVIA.Utility
{
    /// <summary>The message part of a rights-page answer: whether it worked, its text and data.</summary>
    public class ResultMsg
    {
        public bool success { get; set; }
        public string msg { get; set; }
        public object data { get; set; }

        public static ResultMsg CreateSuccMsg(string message, object data)
        {
            return new ResultMsg { success = true, msg = message, data = data };
        }

        public static ResultMsg CreateFailMsg(string message, object data)
        {
            return new ResultMsg { success = false, msg = message, data = data };
        }
    }
}
