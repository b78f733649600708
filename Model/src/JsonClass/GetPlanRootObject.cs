/*
 * Holds identity, grouping and date filters as strings, with no behaviour.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDaily (获取计划).
    /// </summary>
    public class GetPlanRootObject
    {
        public string UserCode { get; set; }
        public string Token { get; set; }
        public string GroupCode { get; set; }
        public string PlanTypeName { get; set; }
        public string UserID { get; set; }
        public string ManageRoleUser { get; set; }
        public string EarlyGroupId { get; set; }
        public string CompanyOID { get; set; }
        public string ModelID { get; set; }
        /// <summary>
        /// StartDate and EndDate are stored as given; no parsing or ordering check is done here.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
