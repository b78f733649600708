/*
 * Holds four string query parameters as a plain property bag; each stays null until assigned.
 */
namespace Model.JsonClass
{
    public class GetDispatchShareUrlObject
    {
        public string queryNoticeCode { get; set; }
        public string appKey { get; set; }
        public string appSecret { get; set; }
        public string queryDateS { get; set; }
    }
}
