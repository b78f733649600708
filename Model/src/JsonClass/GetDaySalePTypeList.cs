/*
 * Holds the day-sale product list filters. Most members are strings, but IsDigits is a bool and
 * IntUnit and IntClassification are ints, so those three read false or 0 on a new instance instead
 * of null.
 */
namespace Model.JsonClass
{
    public class GetDaySalePTypeList
    {
        public string DbName { get; set; }
        public string User_Guid { get; set; }
        public string PType_TypeGUID { get; set; }
        public string OperationType { get; set; }
        public string BarCode { get; set; }
        public string ShowNoSaleLarge { get; set; }
        public string Operator { get; set; }
        public string PNameOrEncodingName { get; set; }
        public string UserID { get; set; }
        public string SearchPType { get; set; }
        public bool IsDigits { get; set; }
        public string CustomerCode { get; set; }
        public string CompanyCode { get; set; }
        public int IntUnit { get; set; }
        public int IntClassification { get; set; }
        public string ExportType { get; set; }
        public string LoginID { get; set; }
        public string Base_Guid { get; set; }
        /// <summary>
        /// SDate and EDate are text bounds and are not checked for order.
        /// </summary>
        public string SDate { get; set; }
        public string EDate { get; set; }
        /// <summary>
        /// IntDisplay is a string despite sharing the Int prefix with IntUnit and
        /// IntClassification, so unlike them it can be null.
        /// </summary>
        public string IntDisplay { get; set; }
        public string ClSpean { get; set; }
        public string ParentCode { get; set; }
        public string Base_UserGuid { get; set; }
        public string ClassCode { get; set; }
    }
}
