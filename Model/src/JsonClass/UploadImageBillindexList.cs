/*
 * One bill entry held as strings; iCount is text and must be parsed before counting.
 */
namespace Model.JsonClass
{
    public class UploadImageBillindexList
    {
        public string BillType { get; set; }
        public string Actioncode { get; set; }
        public string BillNumber { get; set; }
        public string Rfid { get; set; }
        public string iCount { get; set; }
    }
}
