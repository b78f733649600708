namespace Model
{
    /// <summary>
    /// UWooliu微信小程序Model
    /// </summary>
    public class WxSmallProEditModel
    {

        #region Model
        /// <summary>
        /// Same shape as Belrator_UserWeChatModel, with two password fields in place of WeChatID.
        /// </summary>
        public string ZTDBName
        {
            set;
            get;
        }
        public string ZTName
        {
            set;
            get;
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string Codenumber
        {
            set;
            get;
        }
        public string SysID
        {
            set;
            get;
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            // PassWord and OldPassWord are both plain strings carried as given; this class does no
            // hashing or checks.
            set;
            get;
        }
        /// <summary>
        /// 原始密码
        /// </summary>
        public string OldPassWord
        {
            set;
            get;
        }
        /// <summary>
        /// 员工名称
        /// </summary>
        public string LoginID
        {
            set;
            get;
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            set;
            get;
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Person
        {
            set;
            get;
        }
        public string State
        {
            set;
            get;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            set;
            get;
        }
        public string Cfilldt
        {
            set;
            get;
        }
        #endregion Model
    }
}
