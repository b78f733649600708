namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetPTypeUnitList (商品单位信息查询).
    /// </summary>
    public class GetPTypeUnitListObject
    {
        public string version { get; set; }
        public string userid { get; set; }
        public string Androidid { get; set; }
        public string pagesize { get; set; }
        public string page { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string PTypeID { get; set; }
    }
}
