/*
 * Holds string filters and user context. WorkShopIDs is a single string, so splitting it is left
 * to the reader.
 */
namespace Model.JsonClass
{
    public class GetWorkShopList
    {
        public string WorkShopName { get; set; }
        public string WorkShopIDs { get; set; }
        public string UserID { get; set; }
        public string UserType { get; set; }
        public string IsMaster { get; set; }
        public string DBNAME { get; set; }
        public string Language { get; set; }
    }
}
