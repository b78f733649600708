/*
 * Gathers many result fields into one string-only class: retcode/retmsg, success/message,
 * result/msg, status, auth and OperationState/OperationValue. One type can therefore hold several
 * reply shapes. Any field that is not set stays null, and CreatedKeyID is text even when the key
 * is a number.
 */
namespace Model.JsonClass
{
    public class ReturnList
    {
        public string retcode { get; set; }
        public string retmsg { get; set; }
        public string auth { get; set; }
        public string success { get; set; }
        public string message { get; set; }
        public string extraData { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Remark { get; set; }
        public string result { get; set; }
        public string msg { get; set; }
        public string note { get; set; }
        public string status { get; set; }
        public string Uplodate { get; set; }
        public string datas { get; set; }
        public string OperationState { get; set; }
        public string OperationValue { get; set; }
        public string CreatedKeyID { get; set; }
    }
}
