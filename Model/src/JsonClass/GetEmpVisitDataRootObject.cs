/*
 * Carries five string filters for one query, with no logic; unset fields stay null.
 */
namespace Model.JsonClass
{
    public class GetEmpVisitDataRootObject
    {
        public string E_ID { get; set; }
        public string Date { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
    }
}
