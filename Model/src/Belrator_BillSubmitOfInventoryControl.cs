namespace Model
{
    /// <summary>
    /// Sylavan销售出库管理
    /// </summary>
    public class Belrator_BillSubmitOfInventoryControl
    {
        #region Model
        /// <summary>
        /// 系统ID
        /// </summary>
        public int SysID { get; set; }
        /// <summary>
        /// 单据主表ID
        /// </summary>
        public string BillNumberID { get; set; }

        /// <summary>
        /// All members of this class are auto-properties with no initialiser: strings read as null
        /// and SysID reads as 0 until assigned.
        /// </summary>
        public string BillTag { get; set; }
        /// <summary>
        /// 单据用途
        /// </summary>
        public string UsedType { get; set; }
        /// <summary>
        /// 商品组
        /// </summary>
        public string GroupPType { get; set; }
        /// <summary>
        /// 仓库代码
        /// </summary>
        public string KTypeID { get; set; }
        /// <summary>
        /// 货位
        /// </summary>
        public string CargoID { get; set; }
        /// <summary>
        /// 仓库货位
        /// </summary>
        public string KWTypeID { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string PTypeID { get; set; }
        /// <summary>
        /// 批次
        /// </summary>
        public string GoodsNumber { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDate { get; set; }
        /// <summary>
        /// 有效期至
        /// </summary>
        public string ValidDate { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        public string CostPrice { get; set; }
        /// <summary>
        /// 商品顺序
        /// </summary>
        public string GoodsOrder { get; set; }
        /// <summary>
        /// 库存结存唯一
        /// </summary>
        public string StockUniqueID { get; set; }
        /// <summary>
        /// GoodsBatchID and InventoryControl are plain strings and carry whatever the caller
        /// writes; nothing in this class checks or converts them.
        /// </summary>
        public string GoodsBatchID { get; set; }
        public string InventoryControl { get; set; }






        /// <summary>
        /// 出库数量
        /// </summary>
        public string BaseQty { get; set; }
        /// <summary>
        /// 出库包装数量
        /// </summary>
        public string StockQty { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public string OrderID { get; set; }
        #endregion Model
    }
}
