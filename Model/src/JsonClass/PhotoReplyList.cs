namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPhotoReplyList (获取照片的评论数据).
    /// </summary>
    public class PhotoReplyList
    {
        public string id { get; set; }
        public string guid { get; set; }
        public string userID { get; set; }
        public string androidid { get; set; }
    }
}
