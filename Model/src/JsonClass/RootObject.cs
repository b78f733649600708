/*
 * Holds one request with optional parts: a Bill header (BillInfo), audit data (AuditDataInfo,
 * which extends DataInfo with fee and task fields), a string list and assorted scalars. Unlike
 * most sibling classes it mixes types: EmpNo is an int, CreateDate a DateTime and EntityID a byte
 * array.
 */
using System;
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class RootObject
    {
        public string DbName { get; set; }
        public List<string> list { get; set; }
        public BillInfo Bill { get; set; }
        public string BillNumberID { get; set; }
        public AuditDataInfo Data { get; set; }
        /// <summary>
        /// EmpNo and CreateDate are value types, so when absent they read as 0 and
        /// DateTime.MinValue, not null.
        /// </summary>
        public int EmpNo { get; set; }
        public string RequestType { get; set; }
        public DateTime CreateDate { get; set; }
        public byte[] EntityID { get; set; }
        public AuditDataInfo data { get { return Data; } set { Data = value; } } // same value as Data: JSON names match case-insensitively
        public string BigBagData { get; set; }
        public string AppKey { get; set; }
        public string SerialNumber { get; set; }
        public string ConsumerNumber { get; set; }

        public class BillInfo
        {
            public string BtypeID { get; set; }
            public string EtypeID { get; set; }
            public string BillNumberID { get; set; }
        }

        public class DataInfo
        {
            public int ExceptionType { get; set; }
            public string WaybillNumber { get; set; }
            public string Paytype { get; set; }
            public string PayMethods { get; set; }
        }

        /// <summary>
        /// Inherits ExceptionType, WaybillNumber, Paytype and PayMethods from DataInfo. IsCompany
        /// defaults to false when not set.
        /// </summary>
        public class AuditDataInfo : DataInfo
        {
            public string Total_fees { get; set; }
            public string Total_others { get; set; }
            public bool IsCompany { get; set; }
            public string TaskId { get; set; }
            public string Current_user { get; set; }
        }
    }
}
