/*
 * ZENMEFEN bill-head query made of three strings: a search code, a search date and DBName.
 */
namespace Model.GetAPARStrModel
{
    public class ZENMEFENGetAPARCheckBillHeadOfPTypeBill
    {
        public string SearchCode { get; set; }
        public string DBName { get; set; }
        public string SearchDate { get; set; }
    }
}
