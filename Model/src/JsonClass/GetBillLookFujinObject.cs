namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBillLookFujin (经营历程单据查看相关附件).
    /// </summary>
    public class GetBillLookFujinObject
    {
        public string BillNumber { get; set; }
        public string DeptID { get; set; }
        public string UserID { get; set; }
    }
}
