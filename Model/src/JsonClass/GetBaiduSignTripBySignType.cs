/*
 * Carries the database, edition, sign type and user for a sign-trip lookup, each as a string.
 */
namespace Model.JsonClass
{
    public class GetBaiduSignTripBySignType
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string SignType { get; set; }
        public string UserID { get; set; }
    }
}
