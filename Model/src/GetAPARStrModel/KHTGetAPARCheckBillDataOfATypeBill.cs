/*
 * Request data naming a bill by BillNoOfAType and BillID, plus company and user fields; every
 * field is a string that defaults to null.
 */
namespace Model.GetAPARStrModel
{
    public class KHTGetAPARCheckBillDataOfATypeBill
    {
        public string BillNoOfAType { get; set; }
        public string FUCompanyID { get; set; }
        public string BillID { get; set; }
        public string Comon { get; set; }
        public string UName { get; set; }
        public string UserID { get; set; }
    }
}
