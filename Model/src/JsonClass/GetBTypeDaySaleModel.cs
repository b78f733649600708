/*
 * Collects the inputs for both the customer day-settlement detail report and its summary report in
 * one flat class of string auto-properties. Any member a payload omits stays null.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetBTypeDaySaleDetailReport (报表：获取客户当日结算明细表（7.7+）), GetBTypeDaySaleSumReport (报表：获取客户当日结算统计表（7.7+）).
    /// </summary>
    public class GetBTypeDaySaleModel
    {
        public string DbName { get; set; }
        public string StockID { get; set; }
        public string CompanyCode { get; set; }
        public string BCompanyCode { get; set; }
        public string SubType { get; set; }
        /// <summary>
        /// day and DateRange are independent strings, and nothing here keeps them consistent, so a
        /// request may carry either, both or neither.
        /// </summary>
        public string day { get; set; }
        public string StrBTypeID { get; set; }
        /// <summary>
        /// isNewVersion and noWltIsNewVersion are string flags rather than bool, and this class
        /// imposes no set of allowed values on them.
        /// </summary>
        public string isNewVersion { get; set; }
        public string Eid { get; set; }
        /// <summary>
        /// BTypeID and StrBTypeID have separate storage, and neither is derived from the other.
        /// </summary>
        public string BTypeID { get; set; }
        public string noWltIsNewVersion { get; set; }
        public string etypeId { get; set; }
        public string EBillStateID { get; set; }
        public string Unitname { get; set; }
        public string OwnerIID { get; set; }
        public string VIPPersonIID { get; set; }
        public string LoginID { get; set; }
        public string phoneIMEI { get; set; }
        public string UserID { get; set; }
        public string GroupCorpNo { get; set; }
        public string OpenPlatFormFlag { get; set; }
        public string CheckCode { get; set; }
        public string ClassCode { get; set; }
        public string DateRange { get; set; }
        public string eaz { get; set; }
        public string store { get; set; }
        public string main { get; set; }
        public string id { get; set; }
        public string spp001 { get; set; }
        public string sql { get; set; }
        public string appendwhere { get; set; }
    }
}
