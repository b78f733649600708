namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetGraspBillFileList (订单、草稿、经营历程,获取单据附件列表).
    /// </summary>
    public class GraspBillFileList
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string UserID { get; set; }
        public string Param { get; set; }
        public string DeptID { get; set; }
        public string Type { get; set; }
    }
}
