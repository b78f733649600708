/*
 * Carries one customer arrival record: coordinates, arrival type, photo URL, user, distance, level
 * and remarks.
 */
namespace Model.JsonClass
{
    public class GetBusinessTripDataObject
    {
        public string BTypeID { get; set; }
        /// <summary>
        /// Longitude, Latitude and ArriveDistance are strings, so this class performs no numeric
        /// range check on them.
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string ArriveType { get; set; }
        public string PhotoUrl { get; set; }
        public string UserID { get; set; }
        public string ArriveDistance { get; set; }
        public string LevelTypeID { get; set; }
        public string ArriveRemarks { get; set; }
    }
}
