/*
 * Holds string values for one detail lookup, including separate Sign01 and Sign02. No property is
 * derived from another.
 */
namespace Model.JsonClass
{
    public class GetSignDetailBySignID
    {
        public string DbName { get; set; }
        public string Sign01 { get; set; }
        public string Sign02 { get; set; }
        public string CustomerName { get; set; }
        public string SaveName { get; set; }
        public string UserID { get; set; }
        public string DETAIL_ID { get; set; }
        public string ORDERID { get; set; }
    }
}
