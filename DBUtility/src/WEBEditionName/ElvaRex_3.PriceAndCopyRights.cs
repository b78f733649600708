using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 快速批量设置
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="limitType"></param>
        /// <param name="limitValue"></param>
        /// <returns></returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            if (limitType == "100503")
            {
                strSql.Append("select '" + SqlText(limitValue) + "' as SetMask,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' as LapseDate,'" + SqlText(userid) + "' as User,'100503' as LimitType,'业务模块' as LimitName");
            }
            else
            {
                strSql.Append("select '" + SqlText(limitValue) + "' as SetMask,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' as LapseDate,'" + SqlText(userid) + "' as User,'客户权限集合' as LimitName,'" + SqlText(limitType) + "' as LimitType");
            }
            return strSql.ToString();
        }
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return DBUtility.DbHelperMySQL.ExecuteSql(getDbConn(DBName), sql);
        }

        /// <summary>
        /// 获取商品价格权限
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GroupID,LimitType,LimitTypeName,if((select count(0) from (select * from Sys_RolePriceRights_tb where UserID='" + SqlText(userid) + "' and GroupID=0 and (GroupID=0 or GroupID in(select GroupID from sys_user_tb where UserID='" + SqlText(userid) + "')) ) k where k.LimitType=GXUnitOperationTypes_TB.LimitType)>0,1,0) as status from GXUnitOperationTypes_TB order by LimitType");
            return DbHelperMySQL.Query(getDbConn(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存商品价格权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="pricetypeid"></param>
        /// <param name="pricetypename"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation == "1")//保存
            {
                strSql.Append("replace into  Sys_RolePriceRights_tb(GroupID,UserID,LimitType,LimitName,Lastupdatetime) select ifnull(max(GroupID),0),'" + SqlText(userid) + "','" + SqlText(pricetypeid) + "','" + SqlText(pricetypename) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Sys_RolePriceRights_tb where GroupID=0");
            }
            else//删除
            {
                strSql.Append("delete from Sys_RolePriceRights_tb where UserID='" + SqlText(userid) + "' and GroupID=0 and LimitType='" + SqlText(pricetypeid) + "'");
            }
            return DbHelperMySQL.ExecuteSql(getDbConn(DBName), strSql.ToString());
        }

        /// <summary>
        /// 获取复制权限列表
        /// </summary>
        /// <param name="where">筛选条件</param>
        /// <returns></returns>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserID,UserName,Account from route_user_tb where useStatus=1" + where + "");
            return DbHelperMySQL.Query(getDbConn(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 复制基础权限
        /// </summary>
        /// <param name="_LoginID">复制到帐户</param>
        /// <param name="FromID">复制自</param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID,string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Sys_Unit_group_d where GroupID=0 and UserID='" + SqlText(_LoginID) + "';");//单位权限
            strSql.Append("delete from Sys_Subject_RightMask_TB where GroupID=0 and UserID='" + SqlText(_LoginID) + "';");//科目权限
            strSql.Append("delete from Sys_Password_TB where GroupID=0 and UserID='" + SqlText(_LoginID) + "';");//密码权限
            strSql.Append("insert into Sys_Unit_group_D(GroupID,UserID,UnitID,RightOper)");
            strSql.Append(" select GroupID,'" + SqlText(_LoginID) + "',UnitID,RightOper from Sys_Unit_group_D where GroupID=0 and UserID='" + SqlText(FromID) + "';");
            strSql.Append("insert into Sys_Subject_RightMask_TB(GroupID,UserID,SubjectType,SubjectID,SubjectName,SubjectMask)");
            strSql.Append(" select GroupID,'" + SqlText(_LoginID) + "',SubjectType,SubjectID,SubjectName,SubjectMask from Sys_Subject_RightMask_TB where GroupID=0 and UserID='" + SqlText(FromID) + "';");
            strSql.Append("insert into Sys_Password_TB(GroupID,UserID,PasswordID,PasswordName)");
            strSql.Append(" select GroupID,'" + SqlText(_LoginID) + "',PasswordID,PasswordName from Sys_Password_TB where GroupID=0 and UserID='" + SqlText(FromID) + "'");
            return DbHelperMySQL.ExecuteSql(getDbConn(DBName), strSql.ToString());
        }

        /// <summary>
        /// 更新商品权限
        /// </summary>
        /// <param name="_LoginID">复制到帐户</param>
        /// <param name="FromID">复制自</param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Sys_RolePriceRights_tb where UserID='" + SqlText(_LoginID) + "' and GroupID=0;insert into Sys_RolePriceRights_tb(GroupID,UserID,CompareValue,LimitType,LimitName,Lastupdatetime,compareWhere) select GroupID,'" + SqlText(_LoginID) + "',CompareValue,LimitType,LimitName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',compareWhere from Sys_RolePriceRights_tb where GroupID=0 and UserID='" + SqlText(FromID) + "'");
            return DbHelperMySQL.ExecuteSql(getDbConn(DBName), strSql.ToString());
        }

#if false // repeat of ElvaRex_3.PunchListByUser.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
#endif
    }
}
