namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetAndits (查询审核原因), GetAudit (反审核单据).
    /// </summary>
    public class GetAnditsRootObject
    {
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string VchCode { get; set; }
        public string AID { get; set; }
        public string BType { get; set; }
        public string BillType { get; set; }
        public string STime { get; set; }
        public string ETime { get; set; }
        public string PType { get; set; }
        public string Status { get; set; }
    }
}
