namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetWltUser (获蓝川操作员), GetPtypeList (获取商品信息), GetStockList (获取仓库信息), GetBtypeList (获取往来单位信息), GetEmployeeList (获取经手人信息), GetDepartmentList (获取门部信息), GetSTypeList (获取分支机构信息).
    /// </summary>
    public class PBSGetObject
    {
        public string LoginName { get; set; }
        public string keyword { get; set; }
        public string SortTypeID { get; set; }
        public string OrderBy { get; set; }
        public string SortType { get; set; }
        public string MdbName { get; set; }
        public string LoginUser { get; set; }
        public string Yw { get; set; }
        public string Content { get; set; }
        public string WareId { get; set; }
        public string WareAreaID { get; set; }
        public string cStockID { get; set; }
        public string Acct_DB { get; set; }
        public bool IsSpecial { get; set; }
        public bool IsRecTotal { get; set; }
        public string DbName { get; set; }
        public string Entity { get; set; }
        public string cDBSource { get; set; }
        public string PageIndex { get; set; }
    }
}
