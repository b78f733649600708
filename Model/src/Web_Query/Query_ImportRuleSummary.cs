/*
 * Carries RowStatus, _billnumberid and _promorule as strings, and BillTop as an int.
 */
namespace Model
{
    public partial class Web_Query
    {
        public class Query_ImportRuleSummary
        {
            public string RowStatus { get; set; }
            public string _billnumberid { get; set; }
            public string _promorule { get; set; }
            public int BillTop { get; set; }
        }
    }
}
