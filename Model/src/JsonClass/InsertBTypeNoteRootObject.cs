/*
 * Holds the values for inserting one note. All are strings except BackState, an int that defaults
 * to 0 when unset.
 */
namespace Model.JsonClass
{
    public class InsertBTypeNoteRootObject
    {
        public string DbName { get; set; }
        public string EDITIONNAME { get; set; }
        public int BackState { get; set; }
        public string BTypeID { get; set; }
        public string SubOpTypeID { get; set; }
        public string OpPersonID { get; set; }
        public string BPersonID { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// BeginTime and InsertedTime stay text, and nothing here parses them or checks their
        /// order.
        /// </summary>
        public string BeginTime { get; set; }
        public string InsertedTime { get; set; }
        public string BvisitLetterCode { get; set; }
        public string StartID { get; set; }
    }
}
