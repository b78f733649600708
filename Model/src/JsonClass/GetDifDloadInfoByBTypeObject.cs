namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDifDloadInfoByBType (差异化：获取往来单位合并数据（7.3+）).
    /// </summary>
    public class GetDifDloadInfoByBTypeObject
    {
        public int cid { get; set; }
    }
}
