using System;

namespace Model
{
    /// <summary>
    /// UWooliu员工信息
    /// </summary>
    public class Belrator_UserPCInfoModel
    {
        #region Model
        /// <summary>
        /// 代码
        /// </summary>
        public string Codenumber
        {
            // Auto-property with no initialiser; all properties in this class read as null until
            // set.
            set;
            get;
        }
        public string SysID
        {
            set;
            get;
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Compary
        {
            set;
            get;
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Industry
        {
            set;
            get;
        }
        /// <summary>
        /// 地区
        /// </summary>
        public string Area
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
        /// 手机
        /// </summary>
        public string Mobile
        {
            set;
            get;
        }

        /// <summary>
        /// WEB服务地址
        /// </summary>
        public string PCUrl
        {
            // PCUrl and PCPort are separate strings, so a caller builds the full address from
            // both.
            set;
            get;
        }
        /// <summary>
        /// WEB端口
        /// </summary>
        public string PCPort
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
        /// 微信服务地址
        /// </summary>
        public string WXSerUrl
        {
            set;
            get;
        }
        /// <summary>
        /// 本地服务版本所在资料库
        /// </summary>
        public string Version
        {
            // Version is a string naming where the local service version is stored, not a numeric
            // version.
            set;
            get;
        }
        #endregion Model
    }
}
