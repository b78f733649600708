/*
 * Mixes string fields with one list: ImageData is a List of strings, while SignImage and the three
 * fileKey values are single strings. Coordinates, Date and Time are strings too and need parsing.
 */
using System.Collections.Generic;

namespace Model.NewModel
{
    /// <summary>
    /// Request of the phone web method SubmitUserKaoQin (提交考勤).
    /// </summary>
    public class SubmitUserKaoQin
    {
        public string UserId { get; set; }
        public string KaoQinTypeID { get; set; }
        public string AddLongitude { get; set; }
        public string AddLatitude { get; set; }
        public string fileKey1 { get; set; }
        public string fileKey2 { get; set; }
        public string fileKey3 { get; set; }
        public string SignImage { get; set; }
        public string Address { get; set; }
        public string locationDetail { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Null, not empty, when omitted; check before iterating.
        /// </summary>
        public List<string> ImageData { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
    }
}
