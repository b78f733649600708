/*
 * Flat record holding edition, account set, bill, forwarder, stock, vehicle, user and device
 * fields as strings. Some property names are Chinese identifiers; they are ordinary C# properties
 * and are used as they stand. DBName reads and writes DbName, so those two names never disagree.
 * Each other property is independent and starts null, and with no logic here no field is required,
 * parsed or checked.
 */
namespace Model.JsonClass
{
    public class DispatchWriteGraspBillModel
    {
        public string IsCheck { get; set; }
        public string EditionName { get; set; }
        public string BillID { get; set; }
        public string BillType { get; set; }
        public string BillCode { get; set; }
        public string DbName { get; set; }
        public string p_ForwarderID { get; set; }
        public string p_company { get; set; }
        public string p_BillNO { get; set; }
        public string p_Forwarder { get; set; }
        public string p_Operationtype { get; set; }
        public string EditionNumber { get; set; }
        public string AccountSetNumber { get; set; }
        public string TransactionStamp { get; set; }
        public string BillCreateUser { get; set; }
        public string Remark { get; set; }
        public string corpid { get; set; }
        public string collcode { get; set; }
        public string comid { get; set; }
        public string pr_bill_code { get; set; }
        /// <summary>
        /// pr_bill_id and pr_billid are two separate properties, not aliases, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public string pr_bill_id { get; set; }
        public string pr_billid { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string ModifyUserNo { get; set; }
        public string ModifyUserName { get; set; }
        public string BillNo { get; set; }
        public string ErrorInfo { get; set; }
        public string StocksInstanceName { get; set; }
        public string DispatchID { get; set; }
        public string DeviceNo { get; set; }
        public string QCode { get; set; }
        public string CompanyName { get; set; }
        public string BackInAndOutStockEntry { get; set; }
        public string ConfigSettings { get; set; }
        public string BackInAndOutStockNo { get; set; }
        public string BackInAndOutStockBillName { get; set; }
        public string OnlyTag { get; set; }
        public string ChildUnitCode { get; set; }
        public string UnitCode { get; set; }
        public string MainDispatchCode { get; set; }
        public string BillDispatchCode { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// BillSN and DispatchBillSN are distinct properties, and nothing copies one into the
        /// other.
        /// </summary>
        public string BillSN { get; set; }
        public string DispatchBillSN { get; set; }
        public string PageTitle { get; set; }
        public string NowModelName { get; set; }
        public string LoginUser { get; set; }
        /// <summary>
        /// Identifiers that begin with Chinese characters are valid in C#; code must refer to them
        /// by these exact names.
        /// </summary>
        public string 临时DataContext { get; set; }
        public string CarLoadBillId { get; set; }
        public string DispatchCarInfoTableId { get; set; }
        public string MainCarLoadBillId { get; set; }
        public string CurUserID { get; set; }
        public string DeviceIMEI { get; set; }
        public string CarID { get; set; }
        public string GraspType { get; set; }
        public string DisBillNo { get; set; }
        public string UserRole { get; set; }
        public string StationCode { get; set; }
        public string RequiredNumber { get; set; }
        public string ParameValOne { get; set; }
        public string 仓库ID { get; set; }
        public string 单据编号 { get; set; }
        public string 单据ID { get; set; }
        public string 预留字段 { get; set; }
        public string 角色 { get; set; }
        /// <summary>
        /// CUserID and CurUserID are distinct properties with independent values.
        /// </summary>
        public string CUserID { get; set; }
        public string ConText { get; set; }
        public string CBillType { get; set; }
        public string CBillID { get; set; }
        public string CRem { get; set; }
    }
}
