namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetAuditBillQty (查询审核单据张数).
    /// </summary>
    public class GetAuditBillQty
    {
        public string DbName { get; set; }
        public string UserName { get; set; }
        public string UserCode { get; set; }
        public string BillType { get; set; }
        public string BillName { get; set; }
        public string unid { get; set; }
        public string after_project_manager { get; set; }
        public string status { get; set; }
        public string is_talrelia { get; set; }
        public string flag { get; set; }
        public string dbname { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
        public string LoginID { get; set; }
    }
}
