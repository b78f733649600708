using System;

namespace BLL.Interface
{
    /// <summary>
    /// Thin wrapper over the login data class; it adds nothing except error handling in
    /// IsLoginUser.
    /// </summary>
    public partial class LoginIF : BaseInterfaceBLL 
    {
        private readonly DBUtility.PhoneInterface.LoginIF dal = new DBUtility.PhoneInterface.LoginIF();
        
        /// <summary>
        /// 验证登录是否成功
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="UserID">用户名</param>
        /// <param name="PassWord">密码</param>
        /// <returns></returns>
        public bool GetLogin(string DbName, string UserID, string PassWord)
        {
            //返回值
            return dal.GetLogin(DbName,UserID,PassWord);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="userid">登录账号</param>
        /// <param name="oldpwd">旧密码</param>
        /// <param name="newpwd">新密码</param>
        /// <returns>成功/失败 执行结果</returns>
        public string UpdatePassword(string DbName,string userid,string oldpwd,string newpwd)
        {
            // The data layer decides whether oldpwd matches before it applies newpwd.
            return dal.UpdatePassword(DbName,userid,oldpwd,newpwd);
        }

        /// <summary>
        ///验证账期
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="userid">用户ID</param>
        /// <param name="billDate">验证日期</param>
        /// <param name="msg">返回消息</param>
        /// <returns>成功/失败</returns>
        public bool LoginTime(string DbName, string userid, string billDate, ref string msg)
        {
            // msg is filled by the data layer, so the caller can read why a billing date was
            // refused.
            return dal.LoginTime(DbName, userid, billDate, ref msg);
        }

        /// <summary>
        /// 单据名称获取
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns></returns>
        public bool BillNameGrasp(string DbName)
        {
            // Passes the account set name through to the data layer and returns its true or false
            // answer.
            return dal.BillNameGrasp(DbName);
        }

        /// <summary>
        /// 判断是否登录的用户
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public bool IsLoginUser(Model.JsonClass.RootObject mode)
        {
            try
             {
                // The whole request object is serialised to JSON and used as the key for choosing
                // the data class.
                var myBase = BasePhoneInterceClass(Model.TypeHelper.ObjectToJsonString(mode).ToString());
                return this.dal.IsLoginUser(myBase,mode);
             }
            catch (Exception)
            {
              // Any failure, in serialising or in the check itself, is treated as "not logged in".
              return false;
            }
        }
        
    }
}
