using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Common
{
    /// <summary>
    /// The calls to the enterprise user service. Its address is the setting
    /// enterpriseWoolUserInfourl (127.0.0.1 when unset). The account ids, the keys and the text
    /// transforms (Disguise, AES_encrypt, RijndaelEncrypt) are not in this repository: they fail,
    /// naming themselves.
    /// </summary>
    public static class PublicMethod
    {
        public const string timetype = "yyyy-MM-dd HH:mm:ss";

        public static string enterpriseWoolUserInfourl
        {
            get { return ConfigurationManager.AppSettings["enterpriseWoolUserInfourl"] ?? "http://127.0.0.1/"; }
        }

        public static string enterprisegszh
        {
            get { return Missing("enterprisegszh"); }
        }

        public static string wechatappId
        {
            get { return Missing("wechatappId"); }
        }

        public static string deskey
        {
            get { return Missing("deskey"); }
        }

        public static string Disguise(string text)
        {
            throw new NotSupportedException("PublicMethod.Disguise: the transform is not in this repository.");
        }

        public static string AES_encrypt(string text, string key)
        {
            throw new NotSupportedException("PublicMethod.AES_encrypt: the cipher's parameters are not in this repository.");
        }

        public static string RijndaelEncrypt(string text)
        {
            throw new NotSupportedException("PublicMethod.RijndaelEncrypt: the cipher's parameters are not in this repository.");
        }

        /// <summary>Posts a form body (UTF-8) and returns the reply.</summary>
        public static string HttpPost(string url, string body)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(url, body);
            }
        }

        /// <summary>The rows of a reply: its first array when the reply is an object, else the reply itself.</summary>
        public static string ReadJSON(string reply)
        {
            JToken token = JToken.Parse(reply);
            if (token is JObject)
            {
                foreach (JProperty property in ((JObject)token).Properties())
                {
                    if (property.Value is JArray)
                    {
                        return property.Value.ToString(Formatting.None);
                    }
                }
            }
            return reply;
        }

        public static DataTable JsonStringToDataTable(string json)
        {
            return JsonConvert.DeserializeObject<DataTable>(json);
        }

        /// <summary>The table, or an empty one when the reply held none.</summary>
        public static DataTable ReadJson(DataTable table)
        {
            return table ?? new DataTable();
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        private static string Missing(string name)
        {
            throw new KeyNotFoundException("PublicMethod." + name + ": the value is not in this repository.");
        }
    }
}
