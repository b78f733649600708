/*
 * Holds cost-report request options as strings. SendDate, Limit and the other values are kept as
 * text and are not parsed here.
 */
namespace Model.JsonClass
{
    public class GetCostReportRootObject
    {
        public string DbName { get; set; }
        public string SendDate { get; set; }
        public string HandleParameterValue { get; set; }
        public string Type { get; set; }
        public string FoContractOrderExceptCurrent { get; set; }
        public string Limit { get; set; }
        public string signValue { get; set; }
        public string pdaName { get; set; }
        public string LoginID { get; set; }
        public string Code { get; set; }
    }
}
