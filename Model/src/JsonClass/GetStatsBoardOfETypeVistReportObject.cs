namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetStatsBoardOfETypeVisitReport (数据看板（业务员拜访）).
    /// </summary>
    public class GetStatsBoardOfETypeVistReportObject
    {
        public string DbName { get; set; }
        public string Store { get; set; }
        public string ETypeID { get; set; }
        public string LogID { get; set; }
    }
}
