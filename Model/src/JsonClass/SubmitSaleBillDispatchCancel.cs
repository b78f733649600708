namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitSaleBillDispatchCancel (提交销售单配送取消操作).
    /// </summary>
    public class SubmitSaleBillDispatchCancel
    {
        public string DBName { get; set; }
        public string BillNo { get; set; }
        public string ModifyUserNo { get; set; }
        public string ModifyUserName { get; set; }
        public string Token { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
    }
}
