/*
 * Request for checking the serials entered on a bill: lists of serial strings, a nested body
 * holding product serials, and many flag and ID strings.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method BillBodyPTypeCheckSerial (开单录入序列号校验接口（7.5+）).
    /// </summary>
    public class BillBodyPTypeCheckSerialObject
    {
        public string DbName { get; set; }
        /// <summary>
        /// body stays null until assigned, so readers must check it before they use any BodyInfo
        /// field.
        /// </summary>
        public BodyInfo body { get; set; }
        /// <summary>
        /// Series, TotalList and PSN are separate lists, and each is null until set, so any code
        /// that reads them must handle null as well as an empty list.
        /// </summary>
        public List<string> Series { get; set; }
        /// <summary>
        /// The IsRe flags are strings, not bools, so nothing here limits their values to true and
        /// false.
        /// </summary>
        public string IsReByID { get; set; }
        public string IsReToPID { get; set; }
        public string IsReBSPriceID { get; set; }
        public string IsReCBrandID { get; set; }
        public string IsReEmsNameID { get; set; }
        public string Unitary { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Only DbName has storage, so writing DBName overwrites DbName and writing DbName
        /// overwrites DBName.
        /// </summary>
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public List<string> TotalList { get; set; }
        public string StaffID { get; set; }
        public string ListNoCode { get; set; }
        public string ReceiveStaffID { get; set; }
        public string SupplyID { get; set; }
        public string OperateType { get; set; }
        public string UserCode { get; set; }
        public List<string> PSN { get; set; }
        public string IsSum { get; set; }
        public string IntegerType { get; set; }
        public string ActionType { get; set; }
        public string TranType { get; set; }
        public string BillNo { get; set; }
        public string UserID { get; set; }
        public string ShopID { get; set; }
        public string K3ID { get; set; }
        public string STypeID { get; set; }
        public string IsActionOn { get; set; }
        public string IsActionQuery { get; set; }
        public string SBillID { get; set; }
        public string SBillBodyID { get; set; }
        public string PTypeID { get; set; }
        public string ColorID { get; set; }
        public string BillNoCode { get; set; }
        public string OperatorID { get; set; }
        public string FaceID { get; set; }
        public string DepartMentID { get; set; }
        public string StaffORSupply { get; set; }
        public string WareHouseID { get; set; }
        public string ShelfID { get; set; }

        /// <summary>
        /// Nested type for the body property; number, size and type are strings here too, so a
        /// count held in number is not checked.
        /// </summary>
        public class BodyInfo
        {
            /// <summary>
            /// productSerial is a list of object, so items may come in any shape and need a type
            /// check or cast before use.
            /// </summary>
            public List<object> productSerial { get; set; }
            public string cashBox { get; set; }
            public string number { get; set; }
            public string type { get; set; }
            public string size { get; set; }
            public string colorNumber { get; set; }
            public string customType { get; set; }
            public string orderType { get; set; }
        }
    }
}
