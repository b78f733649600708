/*
 * Sets the scope of a serial-number lookup for one PTypeID through a database, B type, user,
 * department and five BillETypeOther IDs, all strings that stay null until set.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method BillBodyGetPTypeSerial (开单：表身获取、搜索商品库存序列号接口 7.5+).
    /// </summary>
    public class BillBodyGetPTypeSerialObject
    {
        public string DbName { get; set; }
        public string BillBTypeID { get; set; }
        public string BillUserID { get; set; }
        public string BillDepartmentID { get; set; }
        public string BillETypeOtherID { get; set; }
        /// <summary>
        /// BillETypeOtherID through BillETypeOtherID5 are separate properties with no list form, so
        /// each one has to be set by name.
        /// </summary>
        public string BillETypeOtherID2 { get; set; }
        public string BillETypeOtherID3 { get; set; }
        public string BillETypeOtherID4 { get; set; }
        public string BillETypeOtherID5 { get; set; }
        public string PTypeID { get; set; }
    }
}
