/*
 * One image record whose data, creation time and coordinates are all strings, so the coordinates
 * need parsing first.
 */
namespace Model.JsonClass
{
    public class UserBaiduSign_ImageList
    {
        public string ImageData { get; set; }
        public string Imagecreatetime { get; set; }
        public string ImagePositionLat { get; set; }
        public string ImagePositionLng { get; set; }
        public string Imagedesc { get; set; }
    }
}
