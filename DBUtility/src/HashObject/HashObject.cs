using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RALMEVEL.HashObject
{
    /// <summary>
    /// A reply or row of named values, sent to the caller as one JSON object. Replies carry their
    /// status, code, message, detail and data under the keys PhoneUI and PhoneInterFactory use
    /// (ResultID, ResultCode, ResultMessage, ResultDetail, ResultData).
    /// </summary>
    public class HashObject : Dictionary<string, object>, IHashObject
    {
        public const string StatusKey = "ResultID";
        public const string CodeKey = "ResultCode";
        public const string MessageKey = "ResultMessage";
        public const string DetailKey = "ResultDetail";
        public const string DataKey = "ResultData";

        /// <summary>The success code ("0"; "102" is the failure code the phone app reads).</summary>
        public const string 成功 = "0";
        public const string 失败 = "102";

        /// <summary>Status of the request itself (the outcome travels in the code).</summary>
        public enum HashStatus
        {
            OK = 0,
            Fail = 1
        }

        public HashObject()
        {
        }

        /// <summary>A reply: request status, result code, detail (e.g. exception text), message and data.</summary>
        public HashObject(HashStatus status, string code, string detail, string message, object data)
        {
            Fill(this, ((int)status).ToString(), code, message, detail, data);
        }

        public static HashObject Create()
        {
            return new HashObject();
        }

        public static HashObject New()
        {
            return new HashObject();
        }

        /// <summary>Sets the reply items of <paramref name="hash"/> and returns it.</summary>
        public static HashObject Fill(HashObject hash, string status, string code, string message, string detail, object data)
        {
            hash[StatusKey] = status;
            hash[CodeKey] = code;
            hash[MessageKey] = message;
            hash[DetailKey] = detail;
            hash[DataKey] = data;
            return hash;
        }

        public static HashObject ReturnMsg(HashObject hash, string result, string msg, string note, object data)
        {
            return Fill(hash, 成功, result, msg, note, data);
        }

        public static HashObject BuildSucessJson(string message)
        {
            return BuildSucessJson(message, "", "");
        }

        public static HashObject BuildSucessJson(string message, object data)
        {
            return BuildSucessJson(message, "", data);
        }

        public static HashObject BuildSucessJson(string message, string detail, object data)
        {
            return Fill(new HashObject(), 成功, 成功, message, detail, data);
        }

        /// <summary>A failure reply: <paramref name="errorSource"/> says where it failed, <paramref name="errorCode"/> what failed.</summary>
        public static HashObject BuildFailJson(int errorSource, int errorCode, object data)
        {
            return Fill(new HashObject(), 失败, errorCode.ToString(), errorSource.ToString(), "", data);
        }

        /// <summary>A failure reply with a result code, a message code and an inner-error code.</summary>
        public static HashObject BuildFailJson(int errorSource, int errorCode, int messageCode, int innerCode, object data)
        {
            return Fill(new HashObject(), 失败, errorCode.ToString(), messageCode.ToString(), errorSource + "," + innerCode, data);
        }

        public static HashObject BuildResult(string status, string resultCode, string failReason, string message, object data)
        {
            return Fill(new HashObject(), status, resultCode, message, failReason, data);
        }

        /// <summary>The reply shape of the WeChat functions: Return_Code, Return_Remark, Return_Condition, Return_Data.</summary>
        public static HashObject Multi(HashObject hash, string code, string remark, string condition, object data)
        {
            hash["Return_Code"] = code;
            hash["Return_Remark"] = remark;
            hash["Return_Condition"] = condition;
            hash["Return_Data"] = data;
            return hash;
        }

        /// <summary>Replies of the data classes: the sign says how the call ended.</summary>
        public static class Method
        {
            public static HashObject SupplyMethodSuccess(object sign, object code, object message, object detail, object data)
            {
                return Fill(new HashObject(), Convert.ToString(sign), Convert.ToString(code), Convert.ToString(message), Convert.ToString(detail), data);
            }

            public static HashObject SupplyMethodFailed(object sign, object code, object message, object detail, object data)
            {
                return Fill(new HashObject(), Convert.ToString(sign), Convert.ToString(code), Convert.ToString(message), Convert.ToString(detail), data);
            }
        }

        public void SetValue(string key, object value)
        {
            this[key] = value;
        }

        public void SetPropertyValue(string key, object value)
        {
            this[key] = value;
        }

        public void AddParam(string key, object value)
        {
            this[key] = value;
        }

        /// <summary>The value of <paramref name="key"/> converted to T (default when missing or DBNull).</summary>
        public T GetValue<T>(string key)
        {
            object value;
            if (!TryGetValue(key, out value) || value == null || value == DBNull.Value)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type);
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
