namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetSerialStock (序列号库存状况查询接口).
    /// </summary>
    public class GetSerialStockRootObject
    {
        public string ComId { get; set; }
        public string Code { get; set; }
        public string WID { get; set; }
        public string SID { get; set; }
        public string DepartmentId { get; set; }
    }
}
