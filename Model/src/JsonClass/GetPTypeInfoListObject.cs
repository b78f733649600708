namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPTypeInfoList (商品档案查询).
    /// </summary>
    public class GetPTypeInfoListObject
    {
        public string SortTypeID { get; set; }
        public string Keyword { get; set; }
        public string DBName { get; set; }
        public string dtExe { get; set; }
        public string PTypeFID { get; set; }
        public string Content { get; set; }
        public string PTypeID { get; set; }
        public string PName { get; set; }
        public string version { get; set; }
        public string LoginID { get; set; }
        public string UserName { get; set; }
        public string LoginUser { get; set; }
        public string DbName { get { return DBName; } set { DBName = value; } } // same value as DBName: JSON names match case-insensitively
    }
}
