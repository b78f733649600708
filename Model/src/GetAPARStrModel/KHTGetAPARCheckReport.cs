/*
 * Report filter holding area, province and org IDs and a start date, all as strings, so
 * BeginDataDate is neither checked nor parsed here.
 */
namespace Model.GetAPARStrModel
{
    public class KHTGetAPARCheckReport
    {
        public string AreaID { get; set; }
        public string BeginDataDate { get; set; }
        public string OpType { get; set; }
        public string BillType { get; set; }
        public string RefundRange { get; set; }
        public string FUCompanyID { get; set; }
        public string ProvinceID { get; set; }
        public string MMOrgID { get; set; }
    }
}
