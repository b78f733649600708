/*
 * Reads and writes producer and registration records, login-to-phone bindings and rights groups in
 * the database selected by DBName. Each method builds T-SQL text with string.Format or
 * concatenation and runs it through DbHelperSQL on the connection from SqlConfig(DBName). String
 * arguments are passed through SqlEscape, except the where text of GetWLTUserRightsList, which is
 * inserted as given. The paged lists number rows with row_number and keep those in the range
 * (page, page + pagesize]. They report the total through a separate count query. Write methods
 * return true, or a positive number, when at least one row was affected.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 集中对ERPV3II_T_98专业版的集成特性数据库方法处理
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 设置商家信息
        /// </summary>
        /// <param name="btypeid">业务类型ID</param>
        /// <param name="fullname">商家全称</param>
        /// <param name="DBName">连接数据库字符串</param>
        /// <returns>成功返回大于0的数值</returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Only the producer row with the smallest id among those linked to the bustype whose
            // mark equals btypeid is updated. Its BTypeID is set to the btypeid text itself.
            sb.Append(string.Format("update Producer set BTypeID='{0}',Producer='{1}' where id in (select min(id) from Producer where BTypeID in (select id from bustype where mark='{2}'))", SqlEscape(btypeid), SqlEscape(fullname), SqlEscape(btypeid)));
            return DbHelperSQL.ExecuteSql(SqlConfig(DBName), sb.ToString());
        }

        /// <summary>
        /// 是否用经授权的授权码
        /// </summary>
        /// <returns>是不是授权码</returns>
        public override string IsUserPower(string DBName)
        {
            // The batch yields 'true' only when a matching registration row exists. Otherwise no
            // row is selected.
            string sql = " if exists (select * from  AreRegister where SoftVersion='常规版' and UserEquipment = N'专业版') select 'true' SoftVersion";
            return DbHelperSQL.GetSingle(SqlConfig(DBName), sql).ToString();
        }

        /// <summary>
        /// 用户权限列表
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="count">返回总数操作</param>
        /// <param name="where">查询条件</param>
        /// <param name="DBName">连接数据库字符串</param>
        /// <returns>用户权限信息</returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("");
            // where is appended after a comma join with AuthenticationPower, so it must be a
            // complete SQL condition. An empty or blank string leaves the numbered rows unjoined.
            if (where.Trim().Length > 0)
            {
                sb.Append(string.Format(@",AuthenticationPower where {0}", where));
            }

            string t1 = @"select * from (select row_number() over (order by 对象编码 asc) as '__RN',* from(select dbo.getstaffId(loginid)对象编码,比较类型,j.loginid 登录名,staffName 对象名称,perms+'\'+0px as perms from AuthenticationPower j join UserLogin b on b.LoginID=j.loginid)t)t1" + sb.ToString();
            // The count wraps the same text t1 that is paged below, so the count and the window
            // see the same filter.
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConfig(DBName), "select count(*) from (" + t1 + ")c"));

            var sql = new StringBuilder();
            // __RN is numbered by 对象编码 ascending. With page 20 and pagesize 10 the rows returned
            // are 21 through 30.
            sql.Append(string.Format(@" select * from ({2})t2 where __RN>{0} and __RN<={1} ORDER BY __RN", page, page + pagesize, t1));
            return DbHelperSQL.Query(SqlConfig(DBName), sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 授权商家
        /// </summary>
        /// <param name="typeid">授权类型Id</param>
        /// <param name="VirualName">授权码名称</param>
        /// <param name="DBName">连接数据库字符串</param>
        /// <returns>查询成功的一个表</returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strw = "";
            //判断是否选择了授权商家,如果选了则用选择的，否则默认取对应的商家
            if (VirualName.Trim().Length > 0)
            {
                // The registration filter uses the chosen name when one is given. Otherwise it
                // matches the producer linked to typeid's bustype.
                strw = string.Format(" where CompName='{0}' ", SqlEscape(VirualName));
            }
            else
            {
                strw = " where CompName=(select Producer from Producer where BTypeID in (select id from bustype where mark='" + SqlEscape(typeid) + "'))";
            }
            // The result lists the producer for typeid followed by the matching registration
            // CompName rows, combined with union all.
            string sqlstr = @"select top(1)Producer from Producer where BTypeID in (select id from bustype where mark='" + SqlEscape(typeid) + @"') 
                        union all select CompName from AreRegister " + strw + @"";
            DataTable retdt = DbHelperSQL.Query(SqlConfig(DBName), sqlstr).Tables[0];
            return retdt;
        }

        /// <summary>
        /// 修改登陆方式绑定
        /// </summary>
        /// <param name="loginid">loginid</param>
        /// <param name="guid">guid</param>
        /// <returns>操作成功的信息</returns>
        public override bool updateBindingPnoneMode(string loginid, string guid,string DBName)
        {
            string strSql;
            // Each call inserts a new binding row stamped with the server's getdate(). Existing
            // rows for the same login are left in place.
            strSql = string.Format(@" insert into BindingPnoneMode ([Guid] ,LoginID,VTime)values('{0}','{1}',getdate())", SqlEscape(guid), SqlEscape(loginid));
            return DbHelperSQL.ExecuteSql(SqlConfig(DBName), strSql) > 0 ? true : false;
        }

        /// <summary>
        /// 删除登陆方式绑定
        /// </summary>
        /// <param name="loginid">loginid</param>
        /// <returns>操作成功的信息</returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            string strSql;
            // Removes every binding for the login. The result is false when the login had none.
            strSql = "delete BindingPnoneMode where LoginID='" + SqlEscape(loginid) + "'";
            return DbHelperSQL.ExecuteSql(SqlConfig(DBName), strSql) > 0 ? true : false;
        }

        /// <summary>
        /// 权利组
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="count">返回条数</param>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Groups are numbered newest id first, and the window keeps __RN in (page, page +
            // pagesize]. The count below covers all groups.
            string t1 = string.Format(@"select * from (select row_number() over (order by id desc) as '__RN',* from rightsGroup)t1 where __RN>{0} and __RN<={1} ", page, page + pagesize);
            string t2 = string.Format(@"select count(*) from (select row_number() over (order by id desc) as '__RN',* from rightsGroup)t1");
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SqlConfig(DBName), t2));
            return DbHelperSQL.Query(SqlConfig(DBName), t1).Tables[0];
        }

        /// <summary>
        /// 查询权利组名称是否重复，limitCode,limitName
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="limitCode">权利组类型代码</param>
        /// <param name="limitName">权利组类型名称</param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // A match on either the code or the name alone counts as a duplicate.
            string sql = string.Format(@"select count(*) from rightsGroup where 名称编码='{0}' or 分组属性='{1}'", SqlEscape(limitCode), SqlEscape(limitName));
            return Convert.ToInt32(DbHelperSQL.GetSingle(SqlConfig(DBName), sql)) > 0;
        }

        /// <summary>
        /// 修改新增权利组
        /// </summary>
        /// <param name="LimitId">权利组</param>
        /// <param name="limitCode">权利组类型代码</param>
        /// <param name="limitName">权利组类型名称</param>
        /// <param name="comment">备注</param>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string sql = string.Format(@"update rightsGroup set 名称编码='{0}',分组属性='{1}',备注='{2}' where ID='{3}'", SqlEscape(limitCode), SqlEscape(limitName), SqlEscape(comment), SqlEscape(LimitId));
            // Returns false when no group has the given ID.
            return DbHelperSQL.ExecuteSql(SqlConfig(DBName), sql) > 0;
        }

        /// <summary>
        /// 执行删除权利组操作
        /// </summary>
        /// <param name="id">权利组编码</param>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // Users still assigned to the group are first moved to the group whose code is 系统管理员,
            // so no UserLogin row keeps the deleted ID. The delete runs afterwards, and only its
            // result is returned.
            string sql = string.Format(@"select count(1)记录数 from UserLogin where 权限组ID='{0}'", SqlEscape(id));
            if (Convert.ToInt32(DbHelperSQL.GetSingle(SqlConfig(DBName), sql)) > 0)
            {
                sql = string.Format(@"update UserLogin set 权限组ID=(select top(1)ID from rightsGroup where 名称编码='系统管理员') where 权限组ID='{0}'", SqlEscape(id));
                int i = DbHelperSQL.ExecuteSql(SqlConfig(DBName), sql);
            }
            sql = string.Format(@"delete from rightsGroup where ID='{0}'", SqlEscape(id));
            return DbHelperSQL.ExecuteSql(SqlConfig(DBName), sql) > 0;
        }

        /// <summary>
        /// 添加权利组
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <param name="LoginID">登录用户ID</param>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID)
        {
            // The creation time is DateTime.Now, formatted by the current culture and inserted as
            // text.
            string sql = string.Format(@"insert into rightsGroup(名称编码,分组属性,备注,创建时间) values('{0}','{1}','{2}','{3}')", SqlEscape(limitCode), SqlEscape(limitName), SqlEscape(comment), DateTime.Now);
            bool flag = DbHelperSQL.ExecuteSql(SqlConfig(DBName), sql) > 0;
            if (flag)
            {
                // The operator name is filled in only after a successful insert. This update's row
                // count is ignored, so the method's result reflects the insert alone.
                sql = string.Format(@"update rightsGroup set 操作人=(select staffname from UserLogin where limitCode='{0}' and 权限组ID='{1}') where 名称编码='{0}'", SqlEscape(limitCode), SqlEscape(LoginID));
                int a = DbHelperSQL.ExecuteSql(SqlConfig(DBName), sql);
            }
            return flag;
        }

        /// <summary>
        /// 编辑时查询当前组名称是否存在
        /// </summary>
        /// <param name="LimitId">权利组ID</param>
        /// <param name="limitCode">权利组类型代码</param>
        /// <param name="limitName">权利组类型名称</param>
        /// <returns></returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Same duplicate test as ExistLimitGroup, but the group being edited is excluded so it
            // does not clash with itself.
            string sql = string.Format(@"select count(*) from rightsGroup where (名称编码='{0}' or 分组属性='{1}') and id!='{2}'", SqlEscape(limitCode), SqlEscape(limitName), SqlEscape(LimitId));
            return Convert.ToInt32(DbHelperSQL.GetSingle(SqlConfig(DBName), sql)) > 0;
        }

        /// <summary>
        /// 获取快速设置的权利组
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // 序号 numbers all groups from 1 in ascending ID order.
            strSql.Append(" select ID ,分组属性, ROW_NUMBER() over(order by ID asc) 序号 from dbo.rightsGroup ");
            return DbHelperSQL.Query(SqlConfig(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据权利组编码获取快速设置的权利组
        /// </summary>
        /// <param name="id">权利组编码</param>
        /// <param name="DBName">连接字符串</param>
        /// <returns>查询成功的表</returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // At most one row is returned, and only when that group's btypeid is exactly 12
            // characters long. Otherwise the table is empty.
            strSql.Append(string.Format(@"select top(1)isnull(btypeid,'') className  from  rightsgroup where id='{0}' and len(btypeid)=12", SqlEscape(id)));
            return DbHelperSQL.Query(SqlConfig(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string SqlEscape(string value)
        {
            // Doubles single quotes for use inside T-SQL quoted literals, and passes null through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
