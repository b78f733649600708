namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeVisitDetailData (获取客户的拜访详情数据).
    /// </summary>
    public class GetBTypeVisitDetailData
    {
        public string StockState { get; set; }
        public string M_ID { get; set; }
        public string StockNo { get; set; }
        public string user_code { get; set; }
    }
}
