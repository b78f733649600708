/*
 * Visit submission whose times, address and coordinates are all strings; longitude and latitude
 * are lowercase, and VisitScopeLatitude has no longitude partner.
 */
namespace Model.JsonClass
{
    public class AddBTypeVisitRootObject
    {
        public string E_ID { get; set; }
        public string RName { get; set; }
        public string SubmitTime { get; set; }
        public string LocationAddress { get; set; }
        public string LocationTime { get; set; }
        public string VisitScope { get; set; }
        public string VisitScopeLatitude { get; set; }
        public string VisitScopeName { get; set; }
        public string longitude { get; set; }
        public string latitude { get; set; }
        public string male { get; set; }
    }
}
