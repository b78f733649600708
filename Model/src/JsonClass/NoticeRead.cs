/*
 * Holds a notice id, a user id, DBName and isread, all as text.
 */
namespace Model.JsonClass
{
    public class NoticeRead
    {
        public string noticeid { get; set; }
        public string isread { get; set; }
        public string userid { get; set; }
        public string DBName { get; set; }
    }
}
