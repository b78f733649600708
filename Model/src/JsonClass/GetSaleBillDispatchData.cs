/*
 * Holds dispatch-query settings, every one a string, among them a run of fields from Executing to
 * NotExecuted and several key lists.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetSaleBillDispatchData (获取仓库发货各状态单据).
    /// </summary>
    public class GetSaleBillDispatchData
    {
        public string DbName { get; set; }
        /// <summary>
        /// Executing through NotExecuted are strings rather than bools, so the type accepts any
        /// text and does not constrain them to two states.
        /// </summary>
        public string Executing { get; set; }
        public string Uncontrolled { get; set; }
        public string Completed { get; set; }
        public string Controlled { get; set; }
        public string Pending { get; set; }
        public string NotExecuted { get; set; }
        public string TranType { get; set; }
        public string DeliveryState { get; set; }
        /// <summary>
        /// VchcodeList, Wh_Keys and Exc_Unit_Keys each hold a single string; this type does no
        /// splitting into separate values.
        /// </summary>
        public string VchcodeList { get; set; }
        public string DepartmentName { get; set; }
        public string MinMaxType { get; set; }
        public string UserLoginId { get; set; }
        public string ClientName { get; set; }
        public string ScellClick { get; set; }
        public string Dis_Cation { get; set; }
        public string Distribution_Class { get; set; }
        public string HasCostControl { get; set; }
        public string IsShowDetailPrice { get; set; }
        public string BillType { get; set; }
        public string DirectDelivery { get; set; }
        public string DispatchBillVersion { get; set; }
        public string ShowStockSales { get; set; }
        public string Wh_Keys { get; set; }
        public string CarCode { get; set; }
        public string Exc_Unit_Keys { get; set; }
        /// <summary>
        /// Token is held as a plain string, like the other fields, with no handling of its own
        /// here.
        /// </summary>
        public string Token { get; set; }
        public string UserAccount { get; set; }
        public string Type { get; set; }
        public string DPData { get; set; }
        public string QRCode { get; set; }
    }
}
