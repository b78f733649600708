namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetUserKaoQinAuditBillImage (获取考勤审批单图片列表接口), GetUserKaoQinAuditBillAuditDetail (获取考勤审批单审核明细接口), SubmitRepealUserKaoQinAuditBill (提交撤销考勤审批单).
    /// </summary>
    public class GetUserKaoQinAuditBillImageObject
    {
        public string jmm { get; set; }
        public string bh { get; set; }
        public string spbm { get; set; }
        public string orgcode { get; set; }
        public string LoginID { get; set; }
        public string DocNo { get; set; }
        public string DbName { get; set; }
    }
}
