/*
 * Collects a very wide set of reply fields in the ResultBag store, so one class can answer in the
 * field names of many page protocols, and whatever subset an action sets is the whole JSON reply.
 * The constructors and helper methods are shortcuts that set specific fields. Several names exist
 * in more than one casing or type, and the store keeps these as separate keys. Reading is not
 * always free of effect: the data getter stores an empty list when nothing is set, while Result
 * returns a delegate without storing anything.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The JSON envelope most actions answer with. Callers set the fields of their own page's
    /// protocol (code, msg, data, ...); only the fields set are written.
    /// </summary>
    public class WebResResult : ResultBag
    {
        /// <summary>The Code value that marks a failed call (the success value is 1).</summary>
        public const int Error = 0;

        /// <summary>
        /// Writes nothing, so an envelope with no fields set serializes as {}.
        /// </summary>
        public WebResResult()
        {
        }

        /// <summary>
        /// Only data is set, so the reply holds just that field with the given value, null
        /// included.
        /// </summary>
        public WebResResult(object data)
        {
            this.data = data;
        }

        /// <summary>
        /// code is written before error, so the JSON keeps that order.
        /// </summary>
        public WebResResult(int code, string error)
        {
            this.code = code;
            this.error = error;
        }

        /// <summary>
        /// The chained constructor runs first, giving the JSON order code, error, message.
        /// </summary>
        public WebResResult(int code, string error, string message)
            : this(code, error)
        {
            this.message = message;
        }

        public static WebResResult Create()
        {
            return new WebResResult();
        }

        /// <summary>
        /// Data is a separate key from data and, unlike it, reading Data stores nothing.
        /// </summary>
        public dynamic Data { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Msg { get { return GetAny(); } set { Put((object)value); } }
        /// <summary>A value set as Result, or, while none is, the envelope's JSON text as a call: Result.Result().</summary>
        public dynamic Result { get { return GetAny() ?? (System.Func<string>)ToJson; } set { Put((object)value); } }
        public dynamic SetData { get { return GetAny(); } set { Put((object)value); } }
        public int retcode { get { return Get<int>(); } set { Put(value); } }
        public string retmsg { get { return Get<string>(); } set { Put(value); } }
        public dynamic retdata { get { return GetAny(); } set { Put((object)value); } }
        public dynamic data
        {
            // Reading data when it is unset or null stores a new empty list, so even a read adds
            // "data": [] to the reply at the position of that first read. For example, checking
            // data on a fresh envelope and then setting code writes data before code.
            get { if (GetAny() == null) Put(new List<object>()); return GetAny(); }
            set { Put((object)value); }
        }
        public string AttachData { get { return Get<string>(); } set { Put(value); } }
        public bool bSuccess { get { return Get<bool>(); } set { Put(value); } }
        public dynamic btdt { get { return GetAny(); } set { Put((object)value); } }
        public dynamic CallStatus { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Catalog { get { return GetAny(); } set { Put((object)value); } }
        /// <summary>
        /// code and Code are separate keys; setCode and the constructors write only the lowercase
        /// one.
        /// </summary>
        public int code { get { return Get<int>(); } set { Put(value); } }
        public int Code { get { return Get<int>(); } set { Put(value); } }
        public dynamic Content { get { return GetAny(); } set { Put((object)value); } }
        public int data2 { get { return Get<int>(); } set { Put(value); } }
        public dynamic dataList { get { return GetAny(); } set { Put((object)value); } }
        public string DataResult { get { return Get<string>(); } set { Put(value); } }
        public dynamic DataSource { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Description { get { return GetAny(); } set { Put((object)value); } }
        public int ErrCode { get { return Get<int>(); } set { Put(value); } }
        public string ErrMessage { get { return Get<string>(); } set { Put(value); } }
        public string ErrMsg { get { return Get<string>(); } set { Put(value); } }
        public string errmsg { get { return Get<string>(); } set { Put(value); } }
        public string error { get { return Get<string>(); } set { Put(value); } }
        public int ErrorCode { get { return Get<int>(); } set { Put(value); } }
        public string ErrorMessage { get { return Get<string>(); } set { Put(value); } }
        public string ErrorMsg { get { return Get<string>(); } set { Put(value); } }
        public string ExecRes { get { return Get<string>(); } set { Put(value); } }
        public dynamic ExMsg { get { return GetAny(); } set { Put((object)value); } }
        public dynamic filecontent { get { return GetAny(); } set { Put((object)value); } }
        public string filename { get { return Get<string>(); } set { Put(value); } }
        public bool flag { get { return Get<bool>(); } set { Put(value); } }
        public bool IsError { get { return Get<bool>(); } set { Put(value); } }
        public bool IsSuccess { get { return Get<bool>(); } set { Put(value); } }
        public bool isSuccess { get { return Get<bool>(); } set { Put(value); } }
        public dynamic list { get { return GetAny(); } set { Put((object)value); } }
        public string message { get { return Get<string>(); } set { Put(value); } }
        public dynamic Message { get { return GetAny(); } set { Put((object)value); } }
        public dynamic msg { get { return GetAny(); } set { Put((object)value); } }
        public string MsgCode { get { return Get<string>(); } set { Put(value); } }
        public dynamic QueryResult { get { return GetAny(); } set { Put((object)value); } }
        public int recode { get { return Get<int>(); } set { Put(value); } }
        public int RecordCount { get { return Get<int>(); } set { Put(value); } }
        public int Records { get { return Get<int>(); } set { Put(value); } }
        public string rejson { get { return Get<string>(); } set { Put(value); } }
        public int ResCode { get { return Get<int>(); } set { Put(value); } }
        public dynamic ResData { get { return GetAny(); } set { Put((object)value); } }
        public string ResMessage { get { return Get<string>(); } set { Put(value); } }
        public dynamic result { get { return GetAny(); } set { Put((object)value); } }
        public int ResultCode { get { return Get<int>(); } set { Put(value); } }
        public dynamic ResultInfo { get { return GetAny(); } set { Put((object)value); } }
        public string ResultMsg { get { return Get<string>(); } set { Put(value); } }
        public dynamic ResultValue { get { return GetAny(); } set { Put((object)value); } }
        public int ret_code { get { return Get<int>(); } set { Put(value); } }
        public dynamic RetCode { get { return GetAny(); } set { Put((object)value); } }
        public dynamic RetData { get { return GetAny(); } set { Put((object)value); } }
        public string RetMsg { get { return Get<string>(); } set { Put(value); } }
        public dynamic RetState { get { return GetAny(); } set { Put((object)value); } }
        public dynamic ReturnStatus { get { return GetAny(); } set { Put((object)value); } }
        /// <summary>
        /// rows holds an int here, unlike the dynamic rows of the other envelopes, so any other
        /// value stored under rows by name reads back as 0.
        /// </summary>
        public int rows { get { return Get<int>(); } set { Put(value); } }
        public string sReason { get { return Get<string>(); } set { Put(value); } }
        public int StateCode { get { return Get<int>(); } set { Put(value); } }
        public dynamic status { get { return GetAny(); } set { Put((object)value); } }
        public dynamic Success { get { return GetAny(); } set { Put((object)value); } }
        /// <summary>
        /// success takes a bool and Success any value; Suc, Exception and AffairResult write only
        /// the lowercase one.
        /// </summary>
        public bool success { get { return Get<bool>(); } set { Put(value); } }
        public int Tag { get { return Get<int>(); } set { Put(value); } }
        public int Total { get { return Get<int>(); } set { Put(value); } }
        public int totalCount { get { return Get<int>(); } set { Put(value); } }
        public int val { get { return Get<int>(); } set { Put(value); } }
        public dynamic Value { get { return GetAny(); } set { Put((object)value); } }

        public void AddMessage(string key, object value)
        {
            Put(value, key);
        }

        /// <summary>
        /// The key is turned into text with ToString, so a null key throws NullReferenceException,
        /// and a key matching a property name replaces that property's value.
        /// </summary>
        public void Set(object key, object value)
        {
            Put(value, key.ToString());
        }

        /// <summary>
        /// Stores into the dynamic msg, not into Msg or message.
        /// </summary>
        public void AddMsg(object msg)
        {
            this.msg = msg;
        }

        public void AddData(object value)
        {
            data = value;
        }

        public void AddError(string message)
        {
            error = message;
        }

        /// <summary>
        /// Marks failure in isSuccess, a different key from success and IsSuccess, with the text in
        /// ErrorMessage.
        /// </summary>
        public void FromErrorLog(string message)
        {
            isSuccess = false;
            ErrorMessage = message;
        }

        /// <summary>
        /// Sets success to false, then the message text; when neither was set before, this order is
        /// also their order in the JSON.
        /// </summary>
        public void Exception(string message)
        {
            success = false;
            this.message = message;
        }

        /// <summary>Marks the call as done: success true.</summary>
        public void AffairResult()
        {
            success = true;
        }

        public void Suc(bool value)
        {
            success = value;
        }

        public void setCode(int value)
        {
            code = value;
        }

        public void setList(object value)
        {
            list = value;
        }

        public void setMessage(string value)
        {
            message = value;
        }

        /// <summary>
        /// These four methods and ToString all give the same JSON text.
        /// </summary>
        public string ToJSON()
        {
            return ToJson();
        }

        public string toString()
        {
            return ToJson();
        }

        public string ModelToJson()
        {
            return ToJson();
        }

        public string SerializerJson()
        {
            return ToJson();
        }
    }
}
