/*
 * Carries visit-list filters (date, customer, status, and a province, city and area location), all
 * as nullable strings.
 */
namespace Model.JsonClass
{
    public class GetBTypeVisitListRootObject
    {
        public string E_ID { get; set; }
        public string Date { get; set; }
        public string BType { get; set; }
        public string C_Status { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
    }
}
