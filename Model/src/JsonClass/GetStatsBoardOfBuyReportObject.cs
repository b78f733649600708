namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetStatsBoardOfETypeSaleReport (数据看板（职员销售）), GetStatsBoardOfBuyReport (B:数据看板（采购关键数据）), GetStatsBoardOfBuyTrendReport (C: 数据看板（采购趋势）), GetStatsBoardOfSaleReport (D:数据看板（销售关键数据）), GetStatsBoardOfSaleTrendReport (E：数据看板（销售趋势）), GetStatsBoardOfPTypeSaleTopReport (H:数据看板（热销商品排行）), GetStatsBoardOfLossCustomerReport (数据看板（流失客户统计表）), GetStatsBoardOfSaleDataReport (数据看板（销售数据）), GetStatsBoardOfBusinessAccountReport (数据看板（业务交账数据）).
    /// </summary>
    public class GetStatsBoardOfBuyReportObject
    {
        public string DBName { get; set; }
        public string Store { get; set; }
        public string LogID { get; set; }
        public string OrderNo { get; set; }
        public string IsTimeChecked { get; set; }
        public string EID { get; set; }
        public string CompanyCode { get; set; }
        public string DbCode { get; set; }
        public string LoginID { get; set; }
        public string ProcType { get; set; }
    }
}
