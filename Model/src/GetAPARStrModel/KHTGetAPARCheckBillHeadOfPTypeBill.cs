/*
 * Bill-head counterpart of the body request: the same org, company, type and customer fields, with
 * UserID in place of UName.
 */
namespace Model.GetAPARStrModel
{
    public class KHTGetAPARCheckBillHeadOfPTypeBill
    {
        public string OrgNo { get; set; }
        public string FUCompanyID { get; set; }
        public string PBizType { get; set; }
        public string CustomerNo { get; set; }
        public string UserID { get; set; }
    }
}
