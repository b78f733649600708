namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetSerialBill (单据（草稿 经营历程）序列号查询接口).
    /// </summary>
    public class GetSerialBillRootObject
    {
        public string DbName { get; set; }
        public string ROCode { get; set; }
        public string DateBegin { get; set; }
        public string DateEnd { get; set; }
        public string AssemblyDescription { get; set; }
        public string EditionName { get; set; }
    }
}
