/*
 * Holds the identifiers for opening one bill as strings only, with no logic: database, user,
 * company, bill and bill-type keys, level and edition.
 */
namespace Model.JsonClass
{
    public class SendMessageOpenBill
    {
        public string DBName { get; set; }
        public string Eid { get; set; }
        public string UDLiveID { get; set; }
        public string Etypeid { get; set; }
        /// <summary>
        /// BillID and BillTypeID are both strings, and nothing here checks that they belong
        /// together.
        /// </summary>
        public string BillID { get; set; }
        public string DBKey { get; set; }
        public string SubSystem { get; set; }
        public string CompanyID { get; set; }
        public string UserID { get; set; }
        public string ULevel { get; set; }
        public string ModelForRelease { get; set; }
        public string BillTypeID { get; set; }
        public string FID { get; set; }
        public string CustomType { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
    }
}
