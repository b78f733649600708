/*
 * Holds receivable-report filters with a nested SearchRuleInfo that is null until assigned.
 */
namespace Model.JsonClass
{
    public class GetReceivableListReportRootObject
    {
        public string starttime { get; set; }
        public string endtime { get; set; }
        /// <summary>
        /// BTypeIDs, BTypeId, btype_id and SearchRule.BTypeID each have separate storage, not
        /// aliases, so setting one leaves the others unchanged.
        /// </summary>
        public string BTypeIDs { get; set; }
        public string UserName { get; set; }
        public string BTypeId { get; set; }
        public string DbName { get; set; }
        public string database { get; set; }
        public string btype_id { get; set; }
        public string stype_id { get; set; }
        public string loginid { get; set; }
        public string end { get; set; }
        public SearchRuleInfo SearchRule { get; set; }
        public string ETypeIDs { get; set; }

        public class SearchRuleInfo
        {
            public string date { get; set; }
            public string BTypeID { get; set; }
        }
    }
}
