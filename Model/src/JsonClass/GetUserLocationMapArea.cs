/*
 * Holds three string values: UserId, DbName and UserCode.
 */
namespace Model.JsonClass
{
    public class GetUserLocationMapArea
    {
        public string UserId { get; set; }
        public string DbName { get; set; }
        public string UserCode { get; set; }
    }
}
