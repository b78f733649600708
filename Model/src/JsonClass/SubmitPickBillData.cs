/*
 * Holds one pick submission: a BillIndex header, a ChildData list of rows, attachment strings
 * (AccessoryInfo), and database, company, login, bill-code and submit-id strings. Each row is flat
 * text (bill numbers, commodity code, bin, quantity, pallet, case, lot and expiry) with no parsing
 * or checks. The list is null unless set.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class SubmitPickBillData
    {
        public string DbName { get; set; }
        public AccessoryInfo Data { get; set; }
        public string ComId { get; set; }
        public string LoginID { get; set; }
        public string BillCode { get; set; }
        public string MobileSubmitGuid { get; set; }
        public PickBillIndex BillIndex { get; set; }
        public List<ChildDataItem> ChildData { get; set; }

        /// <summary>
        /// Has the same five properties as SubmitCompletionBillData.AccessoryInfo yet is a distinct
        /// nested type, so values must be copied field by field between them.
        /// </summary>
        public class AccessoryInfo
        {
            public string POR_ACCESSORY { get; set; }
            public string POMSACCESSORY { get; set; }
            public string HRP_ACCESSORY { get; set; }
            public string SPARE_ACCESSORY { get; set; }
            public string POD_ID { get; set; }
        }

        public class ChildDataItem
        {
            public string HOUMABILL { get; set; }
            public string WLNO { get; set; }
            public string ORGNO { get; set; }
            public string CAUSESNO { get; set; }
            public string DAYBILLNO { get; set; }
            public string OUTBILLNO { get; set; }
            public string COMMODITYCODE { get; set; }
            public string SUPORGNO { get; set; }
            public string OUTBIN { get; set; }
            /// <summary>
            /// QUANTITY and EXPDATE are strings, and no number or date format is enforced.
            /// </summary>
            public string QUANTITY { get; set; }
            public string HOUSE { get; set; }
            public string SNO { get; set; }
            public string PALLETID { get; set; }
            public string CASEID { get; set; }
            public string LOT { get; set; }
            public string EXPDATE { get; set; }
            public string FROMCONTAINER { get; set; }
            public string SEQNO { get; set; }
            public string PARTITION { get; set; }
            public string STOCKTYPE { get; set; }
            public string COMPANY { get; set; }
            public string ORDERLOT { get; set; }
        }
    }
}
