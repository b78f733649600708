namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDispatchStopReason (获取配送中止原因).
    /// </summary>
    public class DispatchStopReason
    {
        public string DBName { get; set; }
        public string Cust_Code { get; set; }
    }
}
