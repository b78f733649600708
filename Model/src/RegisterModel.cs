/*
 * Holds the data passed in registration calls: device records, a return shape, the request wrapper
 * and decoded server data. Only MethodClass has behaviour: ReturnXml turns the whole request,
 * including any nested ServerRegDecode, into XML text.
 */
using System;

namespace Model
{
    public class RegisterUserInfo
    {
        public string DeviceID { get; set; }
        public string BeginDate { get; set; }
        public string LastDate { get; set; }
        public string State { get; set; }
        public string Comment { get; set; }
    }
    public class ReTurnReger
    {
        public string ReCode { get; set; }
        public string ReMessage { get; set; }
        public string ReValue { get; set; }
        public string Register { get; set; }
        public string WPassword { get; set; }
        public string ResultCode { get; set; }
        public string Edition { get; set; }
    }

    public class MethodClass
    {
        public string Method { get; set; }
        public string Date { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// ReqData is typed object, so XmlSerializer handles it in ReturnXml only when its runtime
        /// type is one the serializer knows, such as a string; an unknown class makes Serialize
        /// throw InvalidOperationException.
        /// </summary>
        public object ReqData { get; set; }
        public string DateTimes { get; set; }
        public string MethodName { get; set; }
        public string Ward { get; set; }
        public ServerRegDecode ServerRegDecode { get; set; }

        /// <summary>
        /// The request as XML (XmlSerializer, UTF-16 text), the form the registration call sends in its "func" field.
        /// </summary>
        public string ReturnXml()
        {
            using (var writer = new System.IO.StringWriter())
            {
                // A new serializer for MethodClass is built on each call. Public read-write
                // properties become elements, and a null property is left out of the output.
                new System.Xml.Serialization.XmlSerializer(typeof(MethodClass)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    public class ServerRegDecode
    {
        public string CodeNumber { get; set; }
        public string ActivationCode { get; set; }
        public string RegClientDatas { get; set; }
        public string RegDatas { get; set; }
    }
    public class RegisterReturnModel
    {
        public string ReCode { get; set; }
        public string ReMessage { get; set; }
        public object ReValue { get; set; }
        public string ResultCode { get; set; }
        public string Message { get; set; }
    }
}
