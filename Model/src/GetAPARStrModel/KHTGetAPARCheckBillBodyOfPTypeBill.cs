/*
 * Request data for a KHT bill-body query; all five fields are strings that stay null until set.
 */
namespace Model.GetAPARStrModel
{
    public class KHTGetAPARCheckBillBodyOfPTypeBill
    {
        public string PBizType { get; set; }
        public string OrgNo { get; set; }
        public string FUCompanyID { get; set; }
        public string UName { get; set; }
        public string CustomerNo { get; set; }
    }
}
