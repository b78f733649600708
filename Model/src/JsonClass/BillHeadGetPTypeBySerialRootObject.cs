/*
 * Holds database, type, voucher, serial-number and user fields as strings, each null until set;
 * the class only stores values and looks nothing up.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method BillHeadGetPTypeBySerial (序列号查询接口).
    /// </summary>
    public class BillHeadGetPTypeBySerialRootObject
    {
        public string DbName { get; set; }
        public string PType { get; set; }
        public string KTypeID { get; set; }
        public string TypeId { get; set; }
        public string Type { get; set; }
        public string VchrType { get; set; }
        /// <summary>
        /// SerialNo is text, so leading zeros and any other characters are kept exactly as given.
        /// </summary>
        public string SerialNo { get; set; }
        public string databaseArea { get; set; }
        public string Userid { get; set; }
        public string BelratorSign { get; set; }
    }
}
