/*
 * Carries the customer-visit report scope (login, department, user, department type and merchant
 * type) as nullable strings.
 */
namespace Model.JsonClass
{
    public class GetCustomerVisitReportModel
    {
        public string LoginId { get; set; }
        public string DeptID { get; set; }
        public string UserID { get; set; }
        public string DeptType { get; set; }
        public string BITEM { get; set; }
        public string MerchantBType { get; set; }
    }
}
