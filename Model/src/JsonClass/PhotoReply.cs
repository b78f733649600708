/*
 * Holds one reply, with Longitude and Latitude kept as strings beside Address. Parsing and range
 * checks on the coordinates fall to readers.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method SubmitPhotoReply (提交照片评论数据).
    /// </summary>
    public class PhotoReply
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string Uid { get; set; }
        public string Content { get; set; }
        public string ReplayPersonID { get; set; }
        public string SubUnitID { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Address { get; set; }
        public string ModifiedUserID { get; set; }
    }
}
