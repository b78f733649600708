/*
 * Holds day-sale customer list filters as strings: a date range, a bill date, a barcode, and
 * identifiers for user, customer, employee and base records.
 */
namespace Model.JsonClass
{
    public class GetDaySaleBTypeList
    {
        public string DbName { get; set; }
        /// <summary>
        /// DateRange and BillDate are separate text values, and the class does not reconcile them.
        /// </summary>
        public string DateRange { get; set; }
        public string BarCode { get; set; }
        public string User_Guid { get; set; }
        public string PType_TypeGUID { get; set; }
        public string OperationType { get; set; }
        public string LoginID { get; set; }
        public string BillDate { get; set; }
        public string BTypeId { get; set; }
        public string ETypeId { get; set; }
        public string UserId { get; set; }
        public string Base_Guid { get; set; }
        public string Base_UserGuid { get; set; }
    }
}
