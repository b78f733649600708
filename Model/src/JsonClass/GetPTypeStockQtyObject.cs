/*
 * Holds stock-query filters that mix strings, an int, two bools and a HeaderData value. Several
 * properties are case-variant aliases that read and write another property's value, so either
 * spelling reaches the same data.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web methods GetPTypeStockQty (商品在线库存), GetXNStockAreaReport (虚拟库存分布表).
    /// </summary>
    public class GetPTypeStockQtyObject
    {
        /// <summary>
        /// DBname is the backing store; DBName below reads and writes it.
        /// </summary>
        public string DBname { get; set; }
        public string KTypeID { get; set; }
        public string PTypeID { get; set; }
        public string StockType { get; set; }
        /// <summary>
        /// int and bool fields default to 0 and false, so unset looks the same as an explicit 0 or
        /// false.
        /// </summary>
        public int LockFlag { get; set; }
        public string EditionName { get; set; }
        public string HouseID { get; set; }
        public string ETLStatus { get; set; }
        public string OPType { get; set; }
        public string StatementNo { get; set; }
        public string ktypeid { get { return KTypeID; } set { KTypeID = value; } } // same value as KTypeID: JSON names match case-insensitively
        public string IDs { get; set; }
        public string stypeid { get; set; }
        public string DBName { get { return DBname; } set { DBname = value; } }
        public string KHTUserID { get; set; }
        public string IsKHTUserTable { get; set; }
        public string comcode { get; set; }
        public string PTypeNo { get; set; }
        public bool FuzzyQuery { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string ShopID { get; set; }
        public string BTypeID { get; set; }
        public string lib { get; set; }
        /// <summary>
        /// Alias of PTypeID: setting ptypeid = "A1" makes PTypeID read "A1".
        /// </summary>
        public string ptypeid { get { return PTypeID; } set { PTypeID = value; } }
        /// <summary>
        /// Unlike the other aliases, here the lower-case stypeid holds the value and StypeID
        /// forwards to it.
        /// </summary>
        public string StypeID { get { return stypeid; } set { stypeid = value; } }
        public bool WithChild { get; set; }
        public HeaderData Header { get; set; }
        public string WTypeID { get; set; }
        public string loginid { get; set; }
        public string shopcode { get; set; }
        public string InTime { get; set; }
    }
}
