/*
 * Holds one sign-record lookup with identifier and name fields plus issystem and enable flags, all
 * stored as strings rather than bool.
 */
namespace Model.JsonClass
{
    public class GetBaiduSignBySignTypeRootObject
    {
        public string GUID { get; set; }
        public string YHID { get; set; }
        public string YHMC { get; set; }
        public string QMMC { get; set; }
        public string issystem { get; set; }
        public string enable { get; set; }
    }
}
