/*
 * Holds the report's filter, grouping and paging values and also collects statements through
 * AddSQLStatement into a private list. The list is created with each instance, so adds never meet
 * a null list, and endDate forwards to EndDate.
 */
using System;
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetProcurementDetailStat (采购明细报表).
    /// </summary>
    public class GetProcurementDetailObject
    {
        /// <summary>
        /// readonly fixes the list reference, not its contents; entries keep their insertion order
        /// and each instance has its own list.
        /// </summary>
        private readonly List<string> sqlStatements = new List<string>();
        /// <summary>
        /// yuecaigou and groupflag are int, so unset values read 0; the rest are strings that read
        /// null.
        /// </summary>
        public int yuecaigou { get; set; }
        public string CreatorID { get; set; }
        public string StatType { get; set; }
        public string MonthDate { get; set; }
        public string YearTaDate { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string CreatorName { get; set; }
        public string DepartmentID { get; set; }
        public string useID { get; set; }
        public int groupflag { get; set; }
        public string fdealers { get; set; }
        public string sortfield { get; set; }
        public string pageindex { get; set; }
        public string pagesize { get; set; }
        public string userid { get; set; }
        public string parti { get; set; }
        public string isGetZero { get; set; }
        public string materialType { get; set; }
        public string repairCode { get; set; }
        public string repairType { get; set; }
        public string minorType { get; set; }
        public string PUnit_code { get; set; }
        public string dutyDepart { get; set; }
        public string agent { get; set; }
        public string sll { get; set; }
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string dataAreaId { get; set; }
        public string datainfoid { get; set; }
        /// <summary>
        /// fromdate and todate are separate from StartDate and EndDate; only endDate aliases a date
        /// property.
        /// </summary>
        public string fromdate { get; set; }
        public string todate { get; set; }
        public string voucher { get; set; }
        public string itemid { get; set; }
        public string PUT { get; set; }
        public string endDate { get { return EndDate; } set { EndDate = value; } } // same value as EndDate: JSON names match case-insensitively

        /// <summary>
        /// Keeps a statement that the query built from this request.
        /// </summary>
        public void AddSQLStatement(string statement)
        {
            // Appends without checks, so null, empty or repeated statements are all stored, in
            // call order.
            sqlStatements.Add(statement);
        }
    }
}
