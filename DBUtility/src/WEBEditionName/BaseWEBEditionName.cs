using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// web版！(基础数据库访问类)
    /// </summary>
    abstract partial class BaseWEBEditionName
    {
        #region 智能续费消费配置
        /// <summary>
        /// 获得智能续费消费配置
        /// </summary>
        /// <param name="page">显示条数</param>
        /// <param name="pagesize">总条数</param>
        /// <param name="DBName">库名</param>
        public abstract DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName);

        /// <summary>
        /// 获取智能续费消费配置全部信息
        /// </summary>
        /// <param name="DBName">库名</param>
        public abstract DataTable GetALLAutoCheckInList(string DBName);


        /// <summary>
        /// 得到区域产品消费 计时计间 排挡开关
        /// </summary>
        /// <param name="DBName">库名</param>
        public abstract DataTable GetTimeSpanSign(string DBName);

        /// <summary>
        /// 修改区域产品消费 计时计间 排挡开关
        /// </summary>
        /// <param name="tine">开关</param>
        /// <param name="DBName">库名</param>
        public abstract int UpdateTimeSpanSign(string tine, string DBName);

        /// <summary>
        /// 得到区域产品消费 计时计间 
        /// </summary>
        /// <param name="DBName">库名</param>
        public abstract DataTable GetTimeset(string DBName);

        /// <summary>
        /// 修改区域产品消费 计时计间 
        /// </summary>
        /// <param name="tine">开关</param>
        /// <param name="DBName">库名</param>
        public abstract int UpdateTimeset(string tine, string DBName);

        /// <summary>
        /// 删除智能续费消费配置
        /// </summary>
        /// <param name="LoginID">账号</param>
        /// <param name="Num">ID标识</param>
        /// <param name="DBName">库名</param>
        public abstract int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName);

        /// <summary>
        /// 判断当前用户是否有权限可看
        /// </summary>
        /// <param name="LoginID">账号</param>
        /// <param name="DBName">库名</param>
        public abstract int isrecord(string LoginID, string DBName);

        /// <summary>
        /// 新增智能续费消费配置
        /// </summary>
        /// <param name="page">开始条数</param>
        /// <param name="pagesize">总条数</param>
        /// <param name="count">统计条数</param>
        /// <param name="where">条件</param>
        /// <param name="DBName">库名</param>
        public abstract DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName);
        #endregion

        #region 获取主机配置信息
        /// <summary>
        /// 获取用户列表
        /// </summary>
        public abstract DataTable GetUserList(string DBName);
        #endregion

        #region 支付宝微信扫一扫跟二维码分享图片设置
        /// <summary>
        /// 删除支付宝微信的二维码
        /// </summary>
        /// <param name="typename">支付宝 微信 </param>
        public abstract int DelAliOrWeChat(string typename, string DBName);

        /// <summary>
        /// 更新支付宝微信分享图片
        /// </summary>
        /// <param name="type">支付宝 微信</param>
        /// <param name="imagebyte">二进制图片</param>
        /// <param name="src">图片路径</param>
        public abstract int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName);

        /// <summary>
        /// 得到用户配置表
        /// </summary>
        public abstract DataTable GetUserConfiguration(string DBName);
        #endregion

        #region 获取用户配置表
        /// <summary>
        /// 获取单个用户配置表
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="ConfigurationName">配置对象</param>
        public abstract DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName);
        #endregion

        #region 充值预警
        /// <summary>
        /// 获取充值预警设置
        /// </summary>
        public abstract DataTable GetAlertUserConfiguration(string DBName);


        #endregion

        /// <summary>
        /// 获取吧台全局变量表
        /// </summary>
        public abstract DataTable GetFrontDeskGlobalConfiguration(string DBName);
    }
}
