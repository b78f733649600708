/*
 * Holds a user id, a sign date and DbName, all as unparsed strings.
 */
namespace Model.JsonClass
{
    public class GetUserSignLodeList
    {
        public string UserId { get; set; }
        public string SignDate { get; set; }
        public string DbName { get; set; }
    }
}
