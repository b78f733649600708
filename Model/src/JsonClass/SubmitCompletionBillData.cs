/*
 * Holds one completion-bill submission: a header (CompletionBillIndexInfo), line rows
 * (CompletionBillDataItem), per-size rows (CompletionBillSizeDataItem), attachment fields
 * (AccessoryInfo) and submitter codes. Size rows repeat the order, style, item, material, lay and
 * process codes of the line rows and add size, letter, pallet, box and barcode. Nothing here links
 * a size row to its line. Every value is a string, including Qty and the dates, and both lists are
 * null unless set.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class SubmitCompletionBillData
    {
        public CompletionBillIndexInfo CompletionBillIndex { get; set; }
        public string EmpCode { get; set; }
        public string Creator { get; set; }
        public List<CompletionBillDataItem> CompletionBillData { get; set; }
        public List<CompletionBillSizeDataItem> CompletionBillSizeData { get; set; }
        /// <summary>
        /// FactoryCode also appears in CompletionBillIndexInfo. The two are separate properties,
        /// and nothing keeps them equal.
        /// </summary>
        public string FactoryCode { get; set; }
        public AccessoryInfo Data { get; set; }
        public string ComId { get; set; }
        /// <summary>
        /// BillCode and MobileSubmitGuid are plain strings with no default, and nothing here
        /// generates or checks them.
        /// </summary>
        public string BillCode { get; set; }
        public string MobileSubmitGuid { get; set; }

        /// <summary>
        /// Has the same five properties as SubmitPickBillData.AccessoryInfo but is a separate
        /// nested type, so one cannot be assigned to the other.
        /// </summary>
        public class AccessoryInfo
        {
            public string POR_ACCESSORY { get; set; }
            public string POMSACCESSORY { get; set; }
            public string HRP_ACCESSORY { get; set; }
            public string SPARE_ACCESSORY { get; set; }
            public string POD_ID { get; set; }
        }

        public class CompletionBillDataItem
        {
            public string LayCode { get; set; }
            public string Number { get; set; }
            public string ProductionModelTime { get; set; }
            public string OrderSpecNo { get; set; }
            public string QcSpecNo { get; set; }
            public string ProductClassName { get; set; }
            public string GXCode { get; set; }
            public string OrderNo { get; set; }
            public string StyleNo { get; set; }
            public string Item { get; set; }
            public string Upper { get; set; }
            public string Lining { get; set; }
            public string PCO { get; set; }
            public string InnerSole { get; set; }
            public string Outersole { get; set; }
            public string MaterialCode { get; set; }
            /// <summary>
            /// Qty is text, and a blank or non-numeric value is not rejected here.
            /// </summary>
            public string Qty { get; set; }
        }

        public class CompletionBillIndexInfo
        {
            public string MainBillNo { get; set; }
            public string MainBillType { get; set; }
            public string BillNo { get; set; }
            public string FactoryCode { get; set; }
            public string DLocationCode { get; set; }
            /// <summary>
            /// The header's dates and flags (confirm, closeFlag and their dates) are strings with
            /// no format enforced.
            /// </summary>
            public string DocumentDate { get; set; }
            public string DrrDate { get; set; }
            public string CreateDate { get; set; }
            public string confirm { get; set; }
            public string confirmDate { get; set; }
            public string closeFlag { get; set; }
            public string closedDate { get; set; }
            public string MainBillVersion { get; set; }
            public string PickReportFileName { get; set; }
        }

        public class CompletionBillSizeDataItem
        {
            public string OrderNo { get; set; }
            public string StyleNo { get; set; }
            public string Item { get; set; }
            public string MaterialCode { get; set; }
            public string LayCode { get; set; }
            public string Number { get; set; }
            public string OrderSpecNo { get; set; }
            public string QcSpecNo { get; set; }
            public string ProductClassName { get; set; }
            public string GXCode { get; set; }
            public string Size { get; set; }
            public string letter { get; set; }
            public string Qty { get; set; }
            public string PickStatus { get; set; }
            public string PalletNo { get; set; }
            public string BoxNo { get; set; }
            public string Barcode { get; set; }
            public string Upper { get; set; }
            public string Lining { get; set; }
            public string PCO { get; set; }
            public string InnerSole { get; set; }
            public string Outersole { get; set; }
        }
    }
}
