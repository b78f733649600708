/*
 * Holds the bill-head report query as strings: database, model, bill type, bill identifiers, and
 * warehouse-location column settings.
 */
namespace Model.JsonClass
{
    public class GetBillReportOfBillHeadObject
    {
        public string DbName { get; set; }
        public string ModelName { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// BillHeadID and BillNo are separate stored values, and a request may supply either one.
        /// </summary>
        public string BillHeadID { get; set; }
        public string Payment { get; set; }
        public string DbKey { get; set; }
        public string LoginId { get; set; }
        public string DBName { get { return DbName; } set { DbName = value; } } // same value as DbName: JSON names match case-insensitively
        public string BillNo { get; set; }
        public string BookID { get; set; }
        public string qcode { get; set; }
        public string billL { get; set; }
        public string locateType { get; set; }
        /// <summary>
        /// The two wh_location column names are independent strings with no default beyond null.
        /// </summary>
        public string wh_location_PDAColumn { get; set; }
        public string wh_location_DataColumn { get; set; }
    }
}
