/*
 * Holds query values, mostly plain strings, with BTypeId as a second name for BTypeID so either
 * spelling fills one value.
 */
namespace Model.JsonClass
{
    public class LookBTypeNoteRootObject
    {
        public string DbName { get; set; }
        public string BTypeID { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// Stored apart from EndDate, and the order of the two dates is not checked here.
        /// </summary>
        public string BeginDate { get; set; }
        public string BillNumberId { get; set; }
        public string ETypeID { get; set; }
        public string ProName { get; set; }
        public string BType { get; set; }
        public string CName { get; set; }
        public string Article { get; set; }
        /// <summary>
        /// Text rather than a number, so readers must parse it and handle empty input.
        /// </summary>
        public string MinQty { get; set; }
        public string LoginName { get; set; }
        public string NoteFID { get; set; }
        public string YearPeriod { get; set; }
        public string Mouth { get; set; }
        public string CreateUserId { get; set; }
        public string FollowUserId { get; set; }
        public string ExecuteUserId { get; set; }
        public string BTypeId { get { return BTypeID; } set { BTypeID = value; } } // same value as BTypeID: JSON names match case-insensitively
        public string Cmd { get; set; }
        public string EDITIONNAME { get; set; }
        public string LoginID { get; set; }
        public string EndDate { get; set; }
    }
}
