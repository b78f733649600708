namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetDifDloadInfoByPType (差异化：获取商品合并数据（7.3+）).
    /// </summary>
    public class GetDifDloadInfoByPTypeObject
    {
        public int cid { get; set; }
    }
}
