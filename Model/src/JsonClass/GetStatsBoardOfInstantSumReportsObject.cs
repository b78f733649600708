namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetStatsBoardOfInstantSumReports (A:数据看板（即时结余类报表：老板关键数据、资金构成分析、库存信息、客户近况）), GetStatsBoardOfARAPTotalReport (E：数据看板（销售趋势）), GetStatsBoardOfBTypeSaleTopReport (G：数据看板（活跃客户排行：近30天数据）).
    /// </summary>
    public class GetStatsBoardOfInstantSumReportsObject
    {
        public string DbName { get; set; }
        public string CompanyCode { get; set; }
        public string DbCode { get; set; }
        public string LoginID { get; set; }
    }
}
