/*
 * Holds four string filters for a count request, none validated here.
 */
namespace Model.JsonClass
{
    public class GetNoticeMessageCount
    {
        public string type { get; set; }
        public string isread { get; set; }
        public string DBName { get; set; }
        public string userid { get; set; }
    }
}
