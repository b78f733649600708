/*
 * Holds a staff member's WeChat login data (account set names, code, WeChat ID, login, phone and
 * state) as auto-properties with no logic; each reads null until assigned.
 */
namespace Model
{
    /// <summary>
    /// UWooliu员工信息微信登录
    /// </summary>
    public class Belrator_UserWeChatModel
    {
        #region Model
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
        /// 微信ID
        /// </summary>
        public string WeChatID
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
        /// <summary>
        /// State is free text, and the meaning of its values is set by the code that writes it.
        /// </summary>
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
        /// <summary>
        /// Cfilldt is stored as a string, so any date in it needs parsing by the reader.
        /// </summary>
        public string Cfilldt
        {
            set;
            get;
        }

        #endregion Model
    }
}
