/*
 * Eleven string fields, including a date, a login type, a province, city and area and a user name;
 * any unset field stays null.
 */
namespace Model.JsonClass
{
    public class VisitPlanRootObject
    {
        public string E_ID { get; set; }
        public string Date { get; set; }
        public string Group { get; set; }
        public string C_ID { get; set; }
        public string C_CName { get; set; }
        public string LoginType { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string DataType { get; set; }
        public string UserName { get; set; }
    }
}
