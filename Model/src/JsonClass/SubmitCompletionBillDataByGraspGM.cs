/*
 * Holds one submission split into a header (BillIndexGM), pick lines (PickBillInfoItem) and header
 * attachments (BillHeaderAttItem), plus database, bill and submit-id strings. gsWBillNo and
 * contractorCode appear at this level and again inside the nested items. Each copy is a separate
 * property, and nothing keeps them in step. All nested fields are strings, including quantity and
 * dates.
 */
using System;
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitCompletionBillDataByGraspGM (*************).
    /// </summary>
    public class SubmitCompletionBillDataByGraspGM
    {
        public string DbName { get; set; }
        public BillIndexGM billIndex { get; set; }
        public string gsWBillNo { get; set; }
        public string pickListNo { get; set; }
        /// <summary>
        /// pickBillInfos and billHeaderAtts have no initializer, so code that reads them must
        /// handle null.
        /// </summary>
        public List<PickBillInfoItem> pickBillInfos { get; set; }
        public List<BillHeaderAttItem> billHeaderAtts { get; set; }
        public string contractorCode { get; set; }
        public string BillCode { get; set; }
        public string MobileSubmitGuid { get; set; }

        public class BillHeaderAttItem
        {
            public string remark { get; set; }
            public string phone { get; set; }
            public string mobile { get; set; }
            public string email { get; set; }
            public string address { get; set; }
            public string expectedDate { get; set; }
            public string listNo { get; set; }
            public string gsWBillNo { get; set; }
            public string billType { get; set; }
            public string billDate { get; set; }
            public string distributionCode { get; set; }
            public string provinceCode { get; set; }
            public string cityCode { get; set; }
            public string areaCode { get; set; }
            public string contact { get; set; }
            public string dConfirmDate { get; set; }
            public string dConfirmFlag { get; set; }
            public string createTime { get; set; }
            public string mailNo { get; set; }
            public string wareHouseCode { get; set; }
            public string sourceBillType { get; set; }
            public string sourceBillNo { get; set; }
        }

        public class PickBillInfoItem
        {
            public string billType { get; set; }
            public string billDate { get; set; }
            public string sourceBillType { get; set; }
            public string sourceBillNo { get; set; }
            public string sourceListNo { get; set; }
            public string whCode { get; set; }
            public string cargoCode { get; set; }
            public string scCode { get; set; }
            /// <summary>
            /// quantity is a string, and it is neither parsed nor checked here.
            /// </summary>
            public string quantity { get; set; }
            public string unitCode { get; set; }
            /// <summary>
            /// produceDate and validDate are strings with no format enforced, and nothing checks
            /// one against the other.
            /// </summary>
            public string produceDate { get; set; }
            public string validDate { get; set; }
            public string patchNumber { get; set; }
            /// <summary>
            /// isGift is text, so whatever true/false form the sender uses comes through unchanged.
            /// </summary>
            public string isGift { get; set; }
            public string contractorCode { get; set; }
            public string deviceCode { get; set; }
        }
    }
}
