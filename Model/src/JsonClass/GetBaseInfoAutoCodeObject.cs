/*
 * Carries an auto-code request: phone info, code type, a base record ID and its parent ID, all as
 * strings.
 */
namespace Model.JsonClass
{
    public class GetBaseInfoAutoCodeObject
    {
        public string PhoneInfo { get; set; }
        public string CodeType { get; set; }
        public string BaseInfoID { get; set; }
        public string ParentID { get; set; }
    }
}
