/*
 * Six string fields for a single entry, not a list; iCount is text and needs parsing to count.
 */
namespace Model
{
    public class UploadImage_list
    {
        public string ImageName { get; set; }
        public string Actioncode { get; set; }
        public string FormNumber { get; set; }
        public string FormType { get; set; }
        public string RFID { get; set; }
        public string iCount { get; set; }
    }
}
