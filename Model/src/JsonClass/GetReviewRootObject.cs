/*
 * Holds DbName and LoginID strings for one request.
 */
namespace Model.JsonClass
{
    public class GetReviewRootObject
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
    }
}
