namespace Model
{
    /// <summary>
    /// uwooliu商品收藏夹表
    /// </summary>
    public class Belrator_PtypeCollectionEntity
    {
        /// <summary>
        /// All members are strings with no initialiser; PtypeType is text, so callers compare it as
        /// a string, not a number.
        /// </summary>
        public string Nub { get; set; }
        /// <summary>
        /// 用户登录账号
        /// </summary>
        public string LoginId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string Ptypeid_ { get; set; }
        /// <summary>
        /// 收藏时间
        /// </summary>
        public string Createdate { get; set; }
        /// <summary>
        /// 商品 1 维修资料 2  
        /// </summary>
        public string PtypeType { get; set; }
        public string PtypeCollectionID { get; set; }
        public string PtypeID { get; set; }
        public string UID { get; set; }
        public string InsertedTime { get; set; }
    }
}
