/*
 * Fourteen string fields and one int. Fpsubnum is the only non-string member, so it defaults to 0
 * rather than null, and a missing value cannot be told apart from an explicit zero.
 */
namespace Model
{
    public class KHTGetPTypeDetailInfoByIDModel
    {
        public string PTypeID { get; set; }
        public int Fpsubnum { get; set; }
        public string UserCode { get; set; }
        public string ServerType { get; set; }
        public string Flag { get; set; }
        public string CompanyCode { get; set; }
        public string ID { get; set; }
        public string SType { get; set; }
        public string PTypeName { get; set; }
        public string sysGuid { get; set; }
        public string FUCompanyID { get; set; }
        public string ReceiveCode { get; set; }
        public string MenuCode { get; set; }
        public string EditionName { get; set; }
        public string KTypeID { get; set; }
    }
}
