/*
 * Holds a request shape whose string fields cover versioning, product and customer filters; only
 * loginId is an alias.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetPTypeImageList (获取商品图片更新数据接口（7.3）), GetPTypeOnlineColligateData (获取商品在线综合数据接口（库存、售价、图片）（7.3+）).
    /// </summary>
    public class GetPTypeImageRootListObject
    {
        public string DbName { get; set; }
        public string PriceType { get; set; }
        /// <summary>
        /// VersionNo and VersionNumber are separate properties, not aliases, so they can hold
        /// different values.
        /// </summary>
        public string VersionNo { get; set; }
        public string NID { get; set; }
        public string PCode { get; set; }
        public string BTypeMode { get; set; }
        public string BefID { get; set; }
        public string Condition { get; set; }
        public string VersionNumber { get; set; }
        public string ApkVersion { get; set; }
        /// <summary>
        /// Backs loginId as well; assigning loginId = "7" makes LoginID read "7".
        /// </summary>
        public string LoginID { get; set; }
        public string TypeID { get; set; }
        public string loginId { get { return LoginID; } set { LoginID = value; } } // same value as LoginID: JSON names match case-insensitively
        public string LType { get; set; }
        public string PID { get; set; }
        public string GodownID { get; set; }
        public string PostWeb { get; set; }
        public string CustomerID { get; set; }
    }
}
