/*
 * A visit record whose sign time, longitude and latitude are all strings, so they must be parsed
 * before comparison or arithmetic.
 */
namespace Model.JsonClass
{
    public class VisitNotSign
    {
        public string ArriveRemark { get; set; }
        public string VisiteeID { get; set; }
        public string SignTime { get; set; }
        public string StoreID { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string UID { get; set; }
        public string LevelTypeID { get; set; }
        public string Remark { get; set; }
    }
}
