/*
 * Seven string fields; Return_Code is text, so it is compared as a string unless parsed.
 */
namespace Model.WeChatModel
{
    public class GetUserData
    {
        public string Return_Code { get; set; }
        public string Return_Remark { get; set; }
        public string Select_Name { get; set; }
        public string Forward { get; set; }
        public string WorkPhone { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
    }
}
