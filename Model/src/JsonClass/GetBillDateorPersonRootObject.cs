namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBillDateorPerson (此单据审核时间及审核人).
    /// </summary>
    public class GetBillDateorPersonRootObject
    {
        public string DbName { get; set; }
        public string LastDate { get; set; }
        public string DataClass { get; set; }
        public string EntryId { get; set; }
        public string TradeTypeLgn { get; set; }
    }
}
