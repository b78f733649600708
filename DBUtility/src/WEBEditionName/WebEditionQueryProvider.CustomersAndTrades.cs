using Holders;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider:BaseWEBEditionName
    {
         /// <summary>
         /// 是否离职
         /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            if (string.IsNullOrEmpty(VirualName) == false)
            {
                VirualName = string.Format(StringResources.GetString(727657), EscapeSqlLiteral(VirualName), StringResources.GetString(28787));
            }
            else
            {
                VirualName = StringResources.GetString(727680);
            }
            string[] paraValue = { 
                                     StringResources.GetString(727749),
                                     EscapeSqlLiteral(deleted),
                                     StringResources.GetString(727836),
                                     EscapeSqlLiteral(Guid),
                                     StringResources.GetString(726832),
                                     VirualName,
                                     StringResources.GetString(214220)
                       };
            string sql = string.Concat(paraValue);
            int count = DbHelperSQL.ExecuteSql(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DbName), sql);
            return count > 0 ? true : false;
        }
         /// <summary>
         /// 查询绑定机构名称信息
         /// </summary>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string strwhere = "";
            if (string.IsNullOrEmpty(parid) == false)
            {
                strwhere = string.Format(StringResources.GetString(727865), EscapeSqlLiteral(parid));
            }
            else
            {
                strwhere = string.Format(StringResources.GetString(727865), StringResources.GetString(22585));
            }

            if (string.IsNullOrEmpty(name) == false)
            {
                strwhere = string.Format(StringResources.GetString(727919), EscapeSqlLiteral(name));
            }
            string sql = string.Format(StringResources.GetString(727984), strwhere, page + 0, page + pagesize);
            return DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
        }
         /// <summary>
         /// 查询绑定机构名称信息
         /// </summary>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string sqlWhere = "";
            if (string.IsNullOrEmpty(parid) == false)//当ParID不等于空的时候
            {
                if (parid == StringResources.GetString(151408))   
                {
                    sqlWhere += string.Format(StringResources.GetString(35630));  
                }
                else
                {
                    sqlWhere += string.Format(StringResources.GetString(729556), EscapeSqlLiteral(parid));
                }
            }

            string sql = string.Format(StringResources.GetString(1973574), sqlWhere);    
            return DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
        }
         /// <summary>
         /// 查询绑定机构名称信息
         /// </summary>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {

            string strwhere = "";
            if (string.IsNullOrEmpty(parid) == false)
            {
                strwhere = string.Format(StringResources.GetString(727865), EscapeSqlLiteral(parid));
            }
            else
            {
                strwhere = string.Format(StringResources.GetString(727865), StringResources.GetString(22585));
            }

            if (string.IsNullOrEmpty(name) == false)
            {
                strwhere = string.Format(StringResources.GetString(727919), EscapeSqlLiteral(name));
            }
            string sql = string.Format(StringResources.GetString(730783), strwhere);
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql));

        }
         /// <summary>
         /// 查询绑定机构名称信息
         /// </summary>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            string sql = string.Format(StringResources.GetString(731015), EscapeSqlLiteral(parid), page + 0, page + pagesize);
            return DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
        }
         /// <summary>
         /// 查询绑定机构名称信息
         /// </summary>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            string sql = string.Format(StringResources.GetString(732607), EscapeSqlLiteral(parid));
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql));
        }
         /// <summary>
         /// 获取行业类型
         /// </summary>
        public override DataTable GetIndustryType(string DBName)
        {
            string sql = StringResources.GetString(733365);
            return DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
        }
         /// <summary>
         /// 删除工种
         /// </summary>
        public override bool DelTrade(int Nub, string DBName)
        {
            string sql = string.Format(StringResources.GetString(733555),Nub); 
            int count=DbHelperSQL.ExecuteSql(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion,DBName), sql);
            return count>0?true:false;
        }
         /// <summary>
         /// 增加工种
         /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            string sql = string.Format(StringResources.GetString(733668), EscapeSqlLiteral(tradeName));
            DataTable dt = DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0][StringResources.GetString(733834)].ToString() == StringResources.GetString(22588))
                {
                    string insertSql = string.Format(StringResources.GetString(733849), dt.Rows[0][StringResources.GetString(362730)]);
                    int count = DbHelperSQL.ExecuteSql(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), insertSql);
                    return count > 0 ? true : false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                string insertSql = string.Format(StringResources.GetString(733966), EscapeSqlLiteral(tradeName));
                int count = DbHelperSQL.ExecuteSql(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), insertSql);
                return count > 0 ? true : false;
            }

        }

        /// <summary>
        /// 查询所有客户信息
        /// </summary>
        /// <param name="loginId">登录账号</param>
        /// <param name="cusname">机构名称</param>
        /// <param name="nub">合同编号</param>
        /// <param name="pageSize">页数</param>
        /// <param name="page">页码</param>
        /// <param name="count">数量</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string strwhere = "";
            if (string.IsNullOrEmpty(loginId) == false)
            {
                strwhere += string.Format(StringResources.GetString(734069), EscapeSqlLiteral(loginId));
            }
            if (string.IsNullOrEmpty(cusname) == false)
            {
                strwhere += string.Format(StringResources.GetString(734112), EscapeSqlLiteral(cusname));
            }
            if (string.IsNullOrEmpty(nub) == false)
            {
                strwhere += string.Format(StringResources.GetString(734165), EscapeSqlLiteral(nub));
            }
            string sql = string.Format(StringResources.GetString(734204), page + 0, page + pageSize, strwhere);
            string strsql = string.Concat(StringResources.GetString(735660), strwhere);
            DataTable dtcount = DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), strsql).Tables[0];
            count = Convert.ToInt32(dtcount.Rows[0][0].ToString());
            return DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
        }
       
        /// <summary>
        /// 查询客户名称
        /// </summary>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetCusName(string DBName)
        {
            string sql = StringResources.GetString(738261);
            DataTable dt = DbHelperSQL.Query(DBHelper.GetConnection(BelmeTra.DESEncrypt.RealVersion, DBName), sql).Tables[0];
            return dt;

        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
