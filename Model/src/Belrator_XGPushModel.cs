namespace Model
{
    /// <summary>
    /// All properties are strings with no initialiser, so every one reads as null until set.
    /// </summary>
    public class Belrator_XGPushModel
    {
        public string DbName { get; set; }
        public string ZTName { get; set; }

        /// <summary>
        /// 推送人
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 推送类型 win
        /// </summary>
        public string PushType { get; set; }
        /// <summary>
        /// 审批标识 win full 
        /// </summary>
        public string ApprovalType { get; set; }
        /// <summary>
        /// 审批类型标识
        /// </summary>
        public string BusinessType { get; set; }
        /// <summary>
        /// 审批类型
        /// </summary>
        public string BillType { get; set; }
        /// <summary>
        /// 审批类型名称
        /// </summary>
        public string BillTypeName { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string STypeID { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillCode { get; set; }
        /// <summary>
        /// 单据ID
        /// </summary>
        public string BillID { get; set; }
        /// <summary>
        /// 通知人姓名
        /// 推送类型是dmw时为发送方账号 显示到通知人字段显示
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 通知内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 接收方信鸽Token
        /// </summary>
        public string ClientID { get; set; }

        public string ReceiverID { get; set; }
        public string TeamID { get; set; }
    }
}
