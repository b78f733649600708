/*
 * Five string fields, including BillNo and SessionId, each null until assigned.
 */
namespace Model.OrderClassModel
{
    public class KHTGetOrderOfBillBody
    {
        public string EmployeeID { get; set; }
        public string BillNo { get; set; }
        public string SessionId { get; set; }
        public string FUCompanyID { get; set; }
        public string ProvinceID { get; set; }
    }
}
