/*
 * Carries a workshop name and ID, a database name and a language, all as strings.
 */
namespace Model.JsonClass
{
    public class GetBillHeadBusineTypeList
    {
        public string WorkShopName { get; set; }
        public string WorkShopID { get; set; }
        public string DBNAME { get; set; }
        public string Language { get; set; }
    }
}
