/*
 * Holds stock report request values, with Header and Body objects left null until assigned. Three
 * setter methods write DbName, IsBusiness and LoginID exactly as the property setters do. Each
 * stores its argument as given, null included, and the last write wins.
 */
using System;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetStockReport (库存状况报表), GetStockLinearReport (库存状况线性报表).
    /// </summary>
    public class GetStockReportRootObject
    {
        public string IsBusiness { get; set; }
        public string DbName { get; set; }
        public string QueryType { get; set; }
        public string LoginID { get; set; }
        public string ReportType { get; set; }
        public HeaderData Header { get; set; }
        public ReportBodyData Body { get; set; }
        public string AgeType { get; set; }
        public string WTypeIDList { get; set; }
        public string NIDList { get; set; }
        public string BrandIDList { get; set; }
        public string PTypeIDList { get; set; }
        public string AreaIDList { get; set; }
        /// <summary>
        /// Kept apart from ReportType; neither is derived from the other.
        /// </summary>
        public string ReportTypes { get; set; }

        /// <summary>
        /// Does no trimming or checking, so SetDbName(null) leaves DbName null.
        /// </summary>
        public void SetDbName(string dbName)
        {
            DbName = dbName;
        }

        public void SetIsBusiness(string value)
        {
            IsBusiness = value;
        }

        public void SetLoginID(string loginID)
        {
            LoginID = loginID;
        }
    }
}
