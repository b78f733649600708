/*
 * Ten strings and two bools: IsStop and IsShare default to false when unset, while CreateTime and
 * the other values stay as text, null until assigned.
 */
namespace Model
{
    public class Plan
    {
        public string CompanyOID { get; set; }
        public string ModelID { get; set; }
        public string PlanType { get; set; }
        public string DeptNumberCode { get; set; }
        public string PlanContent { get; set; }
        public string EmpCodes { get; set; }
        public string CreateTime { get; set; }
        public string PlanColor { get; set; }
        public string PlanHook { get; set; }
        public string CreateUID { get; set; }
        public bool IsStop { get; set; }
        public bool IsShare { get; set; }
    }
}
