/*
 * Carries bill-list paging and filter inputs as strings. IntPageIndex holds the page number as
 * text, and CurrentBranchIDList sits beside the single CurrentBranchID.
 */
using System;

namespace Model.JsonClass
{
    public class GetBillReportOfBillListObject
    {
        public string ValidatorID { get; set; }
        public string BillTypeID { get; set; }
        public string IsAllBillType { get; set; }
        public string CurrentBranchID { get; set; }
        public string CurrentBranchIDList { get; set; }
        public string Guid { get; set; }
        public string IntPageIndex { get; set; }
    }
}
