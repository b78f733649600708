/*
 * Holds the fields of report and query replies in the ResultBag store, so reading a field that was
 * never set returns its type's default (0, null or false) without adding it to the JSON. Names
 * differing only in case, such as code and Code or msg and Msg, are separate entries with their
 * own types: code keeps only ints, while Code accepts any value.
 */
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// JSON envelope of the report, shop and data-query actions; only the fields set are written.
    /// </summary>
    public class ResponseData : ResultBag
    {
        public int code { get { return Get<int>(); } set { Put(value); } }
        public dynamic Code { get { return GetAny(); } set { Put((object)value); } }
        public dynamic contextData { get { return GetAny(); } set { Put((object)value); } }
        public int count { get { return Get<int>(); } set { Put(value); } }
        public dynamic data { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Data { get { return GetAny(); } set { Put((object)value); } }
        public int draw { get { return Get<int>(); } set { Put(value); } }
        public dynamic filecontent { get { return GetAny(); } set { Put((object)value); } }
        public string message { get { return Get<string>(); } set { Put(value); } }
        public string Message { get { return Get<string>(); } set { Put(value); } }
        public string msg { get { return Get<string>(); } set { Put(value); } }
        public dynamic Msg { get { return GetAny(); } set { Put((object)value); } }
        public int PageCount { get { return Get<int>(); } set { Put(value); } }
        public int result { get { return Get<int>(); } set { Put(value); } }
        public dynamic Result { get { return GetAny(); } set { Put((object)value); } }
        public int ResultCode { get { return Get<int>(); } set { Put(value); } }
        public dynamic ResultData { get { return GetAny(); } set { Put((object)value); } }
        public string ResultMsg { get { return Get<string>(); } set { Put(value); } }
        public dynamic rows { get { return GetAny(); } set { Put((object)value); } }
        public int rspCode { get { return Get<int>(); } set { Put(value); } }
        public string rspMsg { get { return Get<string>(); } set { Put(value); } }
        public bool showFlagBack { get { return Get<bool>(); } set { Put(value); } }
        public int singleStep { get { return Get<int>(); } set { Put(value); } }
        public dynamic state { get { return GetAny(); } set { Put((object)value); } }
        public dynamic status { get { return GetAny(); } set { Put((object)value); } }
        public int StatusCode { get { return Get<int>(); } set { Put(value); } }
        public int succ { get { return Get<int>(); } set { Put(value); } }
        public int total { get { return Get<int>(); } set { Put(value); } }

        public void SetResult(int value)
        {
            result = value;
        }

        /// <summary>
        /// Returns the same instance so the call can be chained with further setters before
        /// serializing.
        /// </summary>
        public ResponseData SetCount(int value)
        {
            count = value;
            return this;
        }

        /// <summary>
        /// Gives the same text as ToJson and ToString, built from the fields set so far.
        /// </summary>
        public string ModelToJson()
        {
            return ToJson();
        }
    }
}
