/*
 * Holds paging, filter and map-bound values for a photo list request, all as strings.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPhotoList (手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户).
    /// </summary>
    public class GetPhotoListObject
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        /// <summary>
        /// SelPageIndex, PageSize and Start are strings, so paging values are not range-checked
        /// here.
        /// </summary>
        public string SelPageIndex { get; set; }
        public string UserId { get; set; }
        public string PageSize { get; set; }
        public string BillNumber { get; set; }
        public string State { get; set; }
        public string UplUserID { get; set; }
        public string LifeSpanStart { get; set; }
        public string LifeSpanEnd { get; set; }
        public string PhotoType { get; set; }
        public string CustomerID { get; set; }
        /// <summary>
        /// The four bounds are independent strings; nothing here checks that each Min is below its
        /// Max or that they parse as numbers.
        /// </summary>
        public string MaxLat { get; set; }
        public string MaxLon { get; set; }
        public string MinLat { get; set; }
        public string MinLon { get; set; }
        public string Start { get; set; }
        public string DeptTwoId { get; set; }
    }
}
