/*
 * Holds stock detail request fields plus a nested JsonParamsInfo that repeats DbName and LoginID.
 * The outer and nested pairs are stored separately, so filling one does not fill the other.
 */
namespace Model.JsonClass
{
    public class GetStockDetailReportRootObject
    {
        public string DbName { get; set; }
        public string DateMode { get; set; }
        public HeaderData Header { get; set; }
        public ReportBodyData Body { get; set; }
        public string LoginID { get; set; }
        public string StartDate { get; set; }
        public string PType { get; set; }
        public string CType { get; set; }
        public string EndDate { get; set; }
        public string CargoWherepara { get; set; }
        public string CargoWheresql { get; set; }
        public string PWherepara { get; set; }
        /// <summary>
        /// Null until assigned, since no constructor creates it.
        /// </summary>
        public JsonParamsInfo JsonParams { get; set; }
        public string DepartmentID { get; set; }
        public string InvTypeList { get; set; }

        /// <summary>
        /// Nested type; outside this class it is referred to as
        /// GetStockDetailReportRootObject.JsonParamsInfo.
        /// </summary>
        public class JsonParamsInfo
        {
            public string DbName { get; set; }
            public string LoginID { get; set; }
        }
    }
}
