namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetManufactureTaskBillQueryOfBillHead (*************).
    /// </summary>
    public class GetManufactureTaskBillQueryOfBillHead
    {
        public string DbName { get; set; }
        public string TaskType { get; set; }
    }
}
