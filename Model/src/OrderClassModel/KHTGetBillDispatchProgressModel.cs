/*
 * Four Choice values and Companycode, all strings rather than bools, so any true or false reading
 * is left to callers.
 */
namespace Model.OrderClassModel
{
    public class KHTGetBillDispatchProgressModel
    {
        public string Choicecancel { get; set; }
        public string Choicerefuse { get; set; }
        public string Choiceoutstanding { get; set; }
        public string Choicesettlement { get; set; }
        public string Companycode { get; set; }
    }
}
