namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeImageList (获取客户照片接口（7.3+）).
    /// </summary>
    public class LookBtypeImageRootObject
    {
        public string EditionName { get; set; }
        public string BTypeID { get; set; }
        public string Unit { get; set; }
    }
}
