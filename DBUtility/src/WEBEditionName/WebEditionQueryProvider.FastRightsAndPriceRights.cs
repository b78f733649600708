namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        //2021-11-19 新增关联权限设置组
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            if (limitType.Equals("honeycomb_type_no"))
            {
                strSql.Append("insert  into fast_set_rights_group(limit_value,create_time,create_user,limit_type)values("
                    + "'" + EscapeSqlValue(limitValue) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlValue(userid) + "','honeycomb_type_no')");
            }
            else
            {
                strSql.Append("insert  into fast_set_rights_group(limit_value,create_time,create_user,limit_type)values("
                + "'" + EscapeSqlValue(limitValue) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlValue(userid) + "','" + EscapeSqlValue(limitType) + "')");
            }

            return strSql.ToString();
        }

        //更新
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return DbHelperMySQL.ExecuteSql(DBConnectionString(DBName), sql);
        }

        //口径范围设置—获取
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            //左连接，如果查询不到，权限去默认状态
            string strSql = "";
            strSql = @"select r.unit_id,r.user_id,b.YHD_REN as user_name,r.walt_pricetype_id,p.price_type_name,r.role_type id,a.walt_pricetype_id,'如果为1左连接有权限,0表示无权限' sfsyql"
                +@" from walt_pricetype p
                    left  join walt_price_user_right r on r.walt_pricetype_id=p.walt_pricetype_id and r.user_id='" + EscapeSqlValue(userid) + @"'
                    left  join user_master b on b.user_id=r.user_id
                    left  join (select * from walt_price_user_right where user_id='" + EscapeSqlValue(userid) + @"') a on a.walt_pricetype_id=p.walt_pricetype_id";
            return DbHelperMySQL.Query(DBConnectionString(DBName), strSql).Tables[0];
        }

        //新增  更新
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation.Equals("新增"))
            {
                strSql.Append("insert  into walt_price_user_right(user_id,walt_pricetype_id,price_type_name,create_time)VALUES("
                + "'" + EscapeSqlValue(userid) + "','" + EscapeSqlValue(pricetypeid) + "','" + EscapeSqlValue(pricetypename) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
            else
            {
                strSql.Append("delete from walt_price_user_right where user_id='" + EscapeSqlValue(userid) + "' and walt_pricetype_id='" + EscapeSqlValue(pricetypeid) + "'");
            }
            int result = DbHelperMySQL.ExecuteSql(DBConnectionString(DBName), strSql.ToString());
            return result;
        }

        /// <summary>
        /// 客户价格排序同步查询列表
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql = strSql.Append("select * from walt_price_user_right where " + where + "  ;");
            return DbHelperMySQL.Query(DBConnectionString(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 客户价格排序同步
        /// </summary>
        /// <param name="FromID">复制的数据</param>
        /// <param name="DBName">目的地</param>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("create table if not exists walt_price_user_right(" +
                       " unit_id varchar(32) NOT NULL," +
                       " user_id varchar(32) NOT NULL," +
                       " walt_pricetype_id varchar(32) NOT NULL," +
                       " price_type_name varchar(32) NOT NULL," +
                       " create_time datetime NOT NULL," +
                       " PRIMARY KEY (unit_id,user_id,walt_pricetype_id))ENGINE=InnoDB DEFAULT CHARSET=utf8;" +

                       "replace into walt_price_user_right(" +
                                                           "unit_id,user_id , walt_pricetype_id,  price_type_name,  create_time)" +
                                                     " select " +
                                                     "'" + EscapeSqlValue(_LoginID) + "', user_id , walt_pricetype_id,  price_type_name,  create_time " +
                                                      "from  " + QuoteSqlIdentifier(FromID) + ".walt_price_user_right;"
                        );

            int result = DbHelperMySQL.ExecuteSql(DBConnectionString(DBName), strSql.ToString());
            return result;
        }

        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from walt_price_user_right where unit_id='" + EscapeSqlValue(_LoginID) + "';" +
                          "replace into walt_price_user_right(" +
                                                           "unit_id,user_id , walt_pricetype_id,  price_type_name,  create_time)" +
                                                     " select " +
                                                     "'" + EscapeSqlValue(_LoginID) + "', user_id , walt_pricetype_id,  price_type_name,  '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' " +
                                                      "from  " + QuoteSqlIdentifier(FromID) + ".walt_price_user_right;"
                                          );
            int result = DbHelperMySQL.ExecuteSql(DBConnectionString(DBName), strSql.ToString());
            return result;
        }

#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
#endif

        private static string QuoteSqlIdentifier(string name)
        {
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }
    }
}
