/*
 * Six strings and one bool, IsVisiter, which defaults to false; IsShowAll is a string, so its text
 * is read rather than a flag.
 */
namespace Model.UserMgtClassModel
{
    public class ZENMEFENLoginGetInfoReqData
    {
        public bool IsVisiter { get; set; }
        public string CashierType { get; set; }
        public string IsShowAll { get; set; }
        public string CashierComId { get; set; }
        public string LoginName { get; set; }
        public string InPassword { get; set; }
        public string LoginId { get; set; }
    }
}
