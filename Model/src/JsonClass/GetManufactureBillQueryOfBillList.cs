/*
 * Holds list filters, all strings, for one query; unset filters are null.
 */
namespace Model.JsonClass
{
    public class GetManufactureBillQueryOfBillList
    {
        /// <summary>
        /// Begin and end are stored as given; no parsing or ordering check happens here.
        /// </summary>
        public string FDateTimeBegin { get; set; }
        public string FDateTimeEnd { get; set; }
        public string FCheck { get; set; }
        public string FActive { get; set; }
        public string FStatus { get; set; }
        public string FSupplyID { get; set; }
        public string FDeptID { get; set; }
        public string FEmpID { get; set; }
        public string FBillNumber { get; set; }
        public string FSubmitStatus { get; set; }
        public string DBName { get; set; }
    }
}
