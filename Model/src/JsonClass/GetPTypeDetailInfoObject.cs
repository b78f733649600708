namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPTypeDetailInfo (获取商品详情接口).
    /// </summary>
    public class GetPTypeDetailInfoObject
    {
        public string Key { get; set; }
        public string PTypeID { get; set; }
        public string UserName { get; set; }
        public string PtypeId { get { return PTypeID; } set { PTypeID = value; } } // same value as PTypeID: JSON names match case-insensitively
        public string LoginName { get; set; }
        public string AppCode { get; set; }
        public string DBName { get; set; }
        public string LoginUser { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } }
    }
}
