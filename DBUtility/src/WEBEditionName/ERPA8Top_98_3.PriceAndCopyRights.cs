using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据访问类:设置定价权限管理(速度快)
    /// </summary>
    partial class ERPA8Top_98_3:BaseWEBEditionName
    {	  
        #region  设置定价权限管理(速度快)

#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 设置定价权限管理(速度快)
        /// </summary>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            if (limitType == "1")
            {

                strSql.Append("update FastSetRightsGroup set ");
                strSql.Append("limit = '" + EscapeSqlLiteral(limitValue) + "',");
                strSql.Append("lasttime = '" + BaseWEBEditionLocalName.FunWEBEditionLocalName(System.DateTime.Now, "datetime") + "'");
                strSql.Append(" where user_id = '" + EscapeSqlLiteral(userid) + "' and type = '1'");
            }
            else
            {
                strSql.Append("update FastSetRightsGroup set ");
                strSql.Append("limit = '" + EscapeSqlLiteral(limitValue) + "',");
                strSql.Append("lasttime = '" + BaseWEBEditionLocalName.FunWEBEditionLocalName(System.DateTime.Now, "datetime") + "'");
                strSql.Append(" where user_id = '" + EscapeSqlLiteral(userid) + "' and type = '" + EscapeSqlLiteral(limitType) + "'");
            }
            return strSql.ToString();
        }

        /// <summary>
        /// 设置定价权限管理(速度快)
        /// </summary>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {

            return DbHelperSQLP.WriteData(base.CompaniesSqlConnLocalName(DBName), sql);
        }

        /// <summary>
        /// 获得价格类型列表
        /// </summary>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  DISTINCT   " +
                          " PriceType.PriceTypeID,PriceType.PriceTypeName,WLTPriceRights.PriceRightsID  " +
                          " FROM         PriceType LEFT OUTER JOIN " +
                          " (SELECT     user_id, PriceTypeID, PriceRightsID " +
                          " FROM          WLTPriceRights " +
                          " WHERE      (user_id = '" + EscapeSqlLiteral(userid) + "') " +
                          " GROUP BY user_id, PriceTypeID, PriceRightsID) " +
                          " WLTPriceRights ON  PriceType.PriceTypeID = WLTPriceRights.PriceTypeID " +

                          " WHERE      (( PriceType.pre_fix <> 'baojia' or PriceType.pre_fix IS Null) AND (PriceType.PriceTypeName <> '含税不含运费' or PriceType.PriceTypeName IS Null) AND "+
                          "(CostPriceType = 0) AND (FreightornotFreight = 0) AND (BusinessPriceType = 0) AND (SalePriceType = 0) AND (Manual_Type = 0) AND (is_display = 1) and " +
                         " ((WLTPriceRights.user_id = '" + EscapeSqlLiteral(userid) + "') or (WLTPriceRights.user_id = '01')) and PriceType.PriceTypeGroupID is null");
            return DbHelperSQLP.Query(base.CompaniesSqlConnLocalName(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 把权限修改提交的WLTPriceRights表
        /// </summary>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            if (operation == "1")
            {
                strSql.Append("insert into WLTPriceRights(");
                strSql.Append("user_id,PriceTypeID,PriceTypeName,lasttime,PriceRightsID)");
                strSql.Append(" values (");
                strSql.Append("'" + EscapeSqlLiteral(userid) + "',");
                strSql.Append("'" + EscapeSqlLiteral(pricetypeid) + "',");
                strSql.Append("'" + EscapeSqlLiteral(pricetypename) + "',");
                strSql.Append("'" + BaseWEBEditionLocalName.FunWEBEditionLocalName(System.DateTime.Now, "datetime") + "',");
                strSql.Append("'" + "1" + "')");
            }
            else
            {
                strSql.Append("delete WLTPriceRights where user_id = '" + EscapeSqlLiteral(userid) + "' and PriceTypeID = '" + EscapeSqlLiteral(pricetypeid) + "'");
            }
            return DbHelperSQLP.WriteData(base.CompaniesSqlConnLocalName(DBName), strSql.ToString());
        }

        /// <summary>
        /// 拷贝权限
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT     rtrim(user_id) as Id,rtrim(user_name) as Name,rtrim(user_type) as Type, rtrim(user_post) as Post, "+
                         " rtrim(user_org) as Org, rtrim(user_log) as Log  FROM HR_staff_info");
            strSql.Append(" where " + where);
            return DbHelperSQLP.Query(base.CompaniesSqlConnLocalName(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 拷贝权限
        /// </summary>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            string loginId = EscapeSqlLiteral(_LoginID);
            string fromId = EscapeSqlLiteral(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from WLTPriceRights where user_id = '" + loginId + "';" +//基本权限
                        "delete from BaseGrid_add where user_id = '" + loginId + "';" +
                        "delete from BaseInfoClassAndUser where user_id = '" + loginId + "';" +
                        "delete from BaseInfoFiledsAndUser where user_id = '" + loginId + "';" +
                        "delete from BaseInfoItemsAndUser where user_id = '" + loginId + "';" +
                        "delete from ClassLimitsGroup where user_id = '" + loginId + "';" +
                        "delete from FunctionLimits where user_id = '" + loginId + "';" +
                        "delete from FunctionLimits_copy where login_id = '" + loginId + "';" +
                        "insert into BaseGrid_add(user_id,column_id,Sortnum,visible,BaseGrid_id) select '" + loginId + "',column_id,Sortnum,visible,BaseGrid_id from BaseGrid_add where user_id = '" + fromId + "';" +
                        "insert into BaseInfoClassAndUser(user_id,UserMenuId,UserMenusDown,UserEditMenusDown) select '" + loginId + "',UserMenuId,UserMenusDown,UserEditMenusDown from BaseInfoClassAndUser where user_id = '" + fromId + "';" +
                        "insert into BaseInfoFiledsAndUser(user_id,UserMenuId,UserFiledId) select '" + loginId + "',UserMenuId,UserFiledId from BaseInfoFiledsAndUser where user_id = '" + fromId + "';" +
                        "insert into BaseInfoItemsAndUser(user_id,UserMenuId,UserItemId) select '" + loginId + "',UserMenuId,UserItemId from BaseInfoItemsAndUser where user_id = '" + fromId + "';" +
                        "insert into ClassLimitsGroup(user_id,class_id,limit,limit_value,cancel_limit_value,power_group) select '" + loginId + "',class_id,limit,limit_value,cancel_limit_value,power_group from ClassLimitsGroup where user_id = '" + fromId + "';" +
                        "insert into FunctionLimits(user_id,module_id,param_value,param_value_display) select '" + loginId + "',module_id,param_value,param_value_display from FunctionLimits where user_id = '" + fromId + "';" +
                        "insert into FunctionLimits_copy(login_id,module_id,param_value,lasttime) select '" + loginId + "',module_id,param_value,lasttime from FunctionLimits_copy where login_id = '" + fromId + "'");
            return DbHelperSQLP.WriteData(base.CompaniesSqlConnLocalName(DBName), strSql.ToString());
        }

        /// <summary>
        /// 拷贝价格类型权限
        /// </summary>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            string loginId = EscapeSqlLiteral(_LoginID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from WLTPriceRights where user_id = '" + loginId + "';" +
                        "insert into WLTPriceRights(user_id,PriceTypeID,PriceTypeName,lasttime,PriceRightsID) select '" + loginId + "',PriceTypeID,PriceTypeName,'" +
                        BaseWEBEditionLocalName.FunWEBEditionLocalName(System.DateTime.Now, "datetime") +
                        "',PriceRightsID from WLTPriceRights where user_id = '" + EscapeSqlLiteral(FromID) + "'");
            return DbHelperSQLP.WriteData(base.CompaniesSqlConnLocalName(DBName), strSql.ToString());
        }


        #endregion  设置定价权限管理(速度快)

    }
}
