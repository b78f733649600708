using System;
using System.Configuration;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// The codes, texts and conversions of the customer-list and stock classes (their field g).
    /// </summary>
    public class PhoneGlobal
    {
        public readonly string 请求成功标识 = HashObject.成功;
        public readonly string 成功 = HashObject.成功;
        public readonly string 失败标识 = HashObject.失败;
        public readonly string 服务器内部错误 = "Server error.";
        public readonly string 服务器内部出错 = "Server error: ";
        public readonly string 返回查询成功无数据 = "The query found no data.";
        public readonly string 请求不符合网络协议 = "The request does not match the protocol.";

        /// <summary>The edition name of the new flagship edition (the web app's setting FlagshipEdition).</summary>
        public string 新旗舰版
        {
            get { return ConfigurationManager.AppSettings["FlagshipEdition"] ?? ""; }
        }

        public BasePhoneInterface GetDBUtility(string editionName)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionName);
        }

        public HashObject MakeHashObject(string status, string code, string message, string detail, object data)
        {
            return HashObject.Fill(new HashObject(), status, code, message, detail, data);
        }

        public string GetMyString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString().Trim();
        }

        public int GetMyInt(object value)
        {
            int result;
            return int.TryParse(GetMyString(value), out result) ? result : 0;
        }

        /// <summary>The date of a value as yyyy-MM-dd ("" when it is no date).</summary>
        public string GetMyDateTime(object value)
        {
            DateTime date;
            return DateTime.TryParse(GetMyString(value), out date) ? date.ToString(BaseInterfaceBLL.DateFormat) : "";
        }

        public string GetStackTrace(Exception ex)
        {
            return ex.StackTrace ?? "";
        }
    }
}
