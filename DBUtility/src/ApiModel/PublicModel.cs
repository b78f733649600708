namespace DBUtility.ApiModel
{
    /// <summary>
    /// 公共模型
    /// </summary>
    public class PublicModel
    {
        public PublicModel()
        { }

        /// <summary>
        /// 地区code
        /// </summary>
        public string EditionName { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        public string CodeWord { get; set; }
    }
}
