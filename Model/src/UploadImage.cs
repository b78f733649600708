/*
 * Eight string fields; AddTime is text, so ordering or comparing by time needs parsing first.
 */
namespace Model
{
    public class UploadImage
    {
        public string ImageName { get; set; }
        public string ImageType { get; set; }
        public string AddTime { get; set; }
        public string AddWho { get; set; }
        public string New_Picturebelong { get; set; }
        public string New_RFID { get; set; }
        public string FormType { get; set; }
        public string Remark { get; set; }
    }
}
