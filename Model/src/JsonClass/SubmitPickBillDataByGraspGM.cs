/*
 * Holds one pick submission in two row lists. CauseData has six fields per row, and ChildData
 * repeats those six and adds bin, pallet, case, lot, expiry and partition fields. Nothing here
 * links a ChildData row to its CauseData row; any shared CAUSESNO or DAYBILLNO values are only
 * strings. BillIndex, bill type, user and database codes complete the header.
 */
using System;
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class SubmitPickBillDataByGraspGM
    {
        public string DbName { get; set; }
        public BillIndexPick BillIndex { get; set; }
        public string BILLTYPE { get; set; }
        public string YONGHUCODE { get; set; }
        /// <summary>
        /// CauseData and ChildData are null unless set.
        /// </summary>
        public List<CauseDataItem> CauseData { get; set; }
        public List<ChildDataItem> ChildData { get; set; }
        public string DBCODE { get; set; }
        public string BillCode { get; set; }
        public string MobileSubmitGuid { get; set; }

        public class CauseDataItem
        {
            public string CAUSESNO { get; set; }
            public string DAYBILLNO { get; set; }
            public string OUTBILLNO { get; set; }
            public string COMMODITYCODE { get; set; }
            public string SUPORGNO { get; set; }
            public string QUANTITY { get; set; }
        }

        /// <summary>
        /// This is a different type from SubmitPickBillData.ChildDataItem despite the same name and
        /// largely the same fields, and it has no HOUMABILL.
        /// </summary>
        public class ChildDataItem
        {
            public string SNO { get; set; }
            public string PALLETID { get; set; }
            public string CASEID { get; set; }
            public string SEQNO { get; set; }
            public string WLNO { get; set; }
            public string ORGNO { get; set; }
            public string CAUSESNO { get; set; }
            public string DAYBILLNO { get; set; }
            public string OUTBILLNO { get; set; }
            public string COMMODITYCODE { get; set; }
            public string SUPORGNO { get; set; }
            public string OUTBIN { get; set; }
            public string QUANTITY { get; set; }
            public string HOUSE { get; set; }
            public string LOT { get; set; }
            public string EXPDATE { get; set; }
            public string FROMCONTAINER { get; set; }
            public string PARTITION { get; set; }
            public string STOCKTYPE { get; set; }
            public string COMPANY { get; set; }
            public string ORDERLOT { get; set; }
        }
    }
}
