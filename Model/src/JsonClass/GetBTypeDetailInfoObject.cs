namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetBTypeDetailInfo (获取往来单位详情接口).
    /// </summary>
    public class GetBTypeDetailInfoObject
    {
        public string Key { get; set; }
        public string BTypeID { get; set; }
        public string BTypeId { get { return BTypeID; } set { BTypeID = value; } } // same value as BTypeID: JSON names match case-insensitively
        public string AppCode { get; set; }
        public string LoginName { get; set; }
        public string DBName { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } }
    }
}
