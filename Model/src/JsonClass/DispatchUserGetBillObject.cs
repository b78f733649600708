/*
 * Holds database, user, company, team, vehicle and bill identifiers, all as strings. DBName reads
 * and writes DbName, so that pair always returns the same value. Every other property is
 * independent and starts null. The class has no logic, so no identifier is required or checked
 * here.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method DispatchUserGetBill (业务员主动抢单提交).
    /// </summary>
    public class DispatchUserGetBillObject
    {
        public string DbName { get; set; }
        public string ods_sm_formcode { get; set; }
        public string mdm_code { get; set; }
        public string ods_id { get; set; }
        public string ods_userid { get; set; }
        public string mdm_cbdcompid { get; set; }
        public string ods_comid { get; set; }
        public string mdm_name { get; set; }
        public string mdm_corpid { get; set; }
        /// <summary>
        /// Etypeid and Eid are separate strings that nothing links.
        /// </summary>
        public string Etypeid { get; set; }
        public string Eid { get; set; }
        public string UDLiveID { get; set; }
        public string UserID { get; set; }
        public string SubSystem { get; set; }
        public string CompanyID { get; set; }
        public string BillID { get; set; }
        public string DBKey { get; set; }
        public string ModelForRelease { get; set; }
        public string gDNumber { get; set; }
        public string FormID { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string TeamCode { get; set; }
        public string WorkBenchID { get; set; }
        public string ClientCode { get; set; }
        public string BillBtypeID { get; set; }
        public string ID { get; set; }
        public string DispatchCode { get; set; }
        public string VehicleNo { get; set; }
        /// <summary>
        /// PlanNetWeight is text, so any number format is stored unchanged and never compared with
        /// a limit.
        /// </summary>
        public string PlanNetWeight { get; set; }
        public string Remark { get; set; }
        public string VehiclePowerPlateNumber { get; set; }
        public string LoginID { get; set; }
        public string vchcode { get; set; }
        public string Killid { get; set; }
    }
}
