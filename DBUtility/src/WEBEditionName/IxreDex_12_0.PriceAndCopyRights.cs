using System.Text;
using System.Data;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
#if false // repeat of IxreDex_12_0.CustomerCards.cs (SqlEscape): the copy there is built
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            if (limitType.Equals("2"))
            {
                strSql.Append("insert into Sys_Limit_User (");
                strSql.Append("LimitID,UpdateTime,UserID,LimitType,OperationResou");
                strSql.Append(") values ( '");
                strSql.Append(SqlEscape(limitValue) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlEscape(userid) + "','1','09')");
            }
            else
            {
                strSql.Append("insert into Sys_Limit_User (");
                strSql.Append("LimitID,UpdateTime,UserID,LimitType,OperationResou");
                strSql.Append(") values ( '");
                strSql.Append(SqlEscape(limitValue) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlEscape(userid) + "','" + SqlEscape(limitType) + "','05')");
            }

            return strSql.ToString();
        }
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return Common.WinDbBaseManage.ExecuteSqlWithSQLServer(new WinDbBase().GetConnectionString(DBName), sql);
        }

        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ['外价']='0',U.PriceTypeID,Name=U.PriceTypeName,");
            strSql.Append("Sel=(SELECT COUNT(*) FROM Sys_Limit_User WHERE LimitType='3' AND UserID='" + SqlEscape(userid) + "' AND LimitID=U.PriceTypeID),");
            strSql.Append("ID=(SELECT ID FROM Sys_Limit_User WHERE LimitType='3' AND UserID='" + SqlEscape(userid) + "' AND LimitID=U.PriceTypeID)");
            strSql.Append("FROM dbo.Base_DictionaryPriceType U WHERE U.Status=1");

            return SqlHelper.ExecuteDataTable(new WinDbBase().GetConnectionString(DBName), strSql.ToString());
        }
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation.Equals("add"))
            {
                strSql.Append("insert into Sys_Limit_User (");
                strSql.Append("UserID,LimitID,OperationResou,UpdateTime,LimitType");
                strSql.Append(") values ( '");
                strSql.Append(SqlEscape(userid) + "','" + SqlEscape(pricetypeid) + "','" + SqlEscape(pricetypename) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','3')");
            }
            else
            {
                strSql.Append(@"delete from Sys_Limit_User where UserID = '" + SqlEscape(userid) + @"' and LimitType='3' and LimitID = '" + SqlEscape(pricetypeid) + "'");
            }
            return Common.WinDbBaseManage.ExecuteSqlWithSQLServer(new WinDbBase().GetConnectionString(DBName), strSql.ToString());
        }
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT distinct n.UserID,n.UserName FROM UserMessage n,Sys_Limit_Group t ");
            strSql.Append("WHERE n.UserID=t.ID and n.IsDelete=0 " + where + "order by n.UserID");

            return SqlHelper.ExecuteDataTable(new WinDbBase().GetConnectionString(DBName), strSql.ToString());
        }
        public override int CopyWLTBasicRights(string LoginID, string FromID, string DBName)
        {
            int num = 100;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Sys_Limit_User (UserID,LimitID,LimitType,UpdateTime,UpdateUserID,OperationResou) select ");
            using (DbContext Db = DbConn.Db(DBName))
            {
                try
                {
                    Db.BeginTransaction();
                    num = Db.ExecuteNonQuery(strSql.ToString(), new { LoginID, FromID }, Db.Transaction, null, null);
                    Db.Commit();
                }
                catch (Exception)
                {
                    if (Db.IsInTransaction)
                    {
                        Db.Rollback();
                    }
                    throw;
                }
            }
            return num;
        }
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Sys_Limit_User (UserID,LimitID,LimitType,UpdateTime,UpdateUserID,OperationResou) select '");
            strSql.Append(SqlEscape(_LoginID) + "','" + SqlEscape(_LoginID) + "','3','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',OperationResou from Sys_Limit_User where UserID='" + SqlEscape(FromID) + "'");

            return Common.WinDbBaseManage.ExecuteSqlWithSQLServer(new WinDbBase().GetConnectionString(DBName), strSql.ToString());
        }

        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            string Sql = "SELECT COUNT(*) FROM Sys_Limit_Group WHERE LimitId='" + SqlEscape(LimitId) + "'";
            count = (int)SqlHelper.ExecuteScalar(new WinDbBase().GetConnectionString(DBName), Sql);

            string strSql1 = string.Format("select * from Sys_Limit_Group where id in (SELECT id FROM (SELECT ROW_NUMBER() OVER (ORDER BY sort) as sn,id FROM Sys_Limit_Group WHERE LimitId='{0}') t WHERE sn between ({2}-1)*{1}+1 AND {2}*{1})", SqlEscape(LimitId), pagesize, page);
            return SqlHelper.ExecuteDataTable(new WinDbBase().GetConnectionString(DBName), strSql1);
        }
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return SqlHelper.ExecuteDataTable(new WinDbBase().GetConnectionString(DBName), sql);

        }

        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            string Sortwhere = @"Select Count(1) From Sys_Limit_Group Where Sort like '" + SqlEscape(sort) + "' and LimitId = '" + SqlEscape(LimitId) + "'";
            count = (int)SqlHelper.ExecuteScalar(new WinDbBase().GetConnectionString(DBName), Sortwhere);

            object[] par = new object[] { SqlEscape(sort), pagesize, page, SqlEscape(LimitId) };
            string sql = string.Format(@"select * from Sys_Limit_Group where id in (SELECT id FROM (SELECT ROW_NUMBER() OVER (ORDER BY sort) as sn,id FROM Sys_Limit_Group WHERE Sort Like '{0}' and LimitId = '{3}') t WHERE sn between ({2}-1)*{1}+1 AND {2}*{1})", par);

            return SqlHelper.ExecuteDataTable(new WinDbBase().GetConnectionString(DBName), sql);
        }

        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Sys_Limit_Group set LimitValue='{0}' ");
            strSql.Append(",LimitId='{1}',LimitType='{3}' ");
            strSql.Append(" where Sort='{2}' ");

            string sql = strSql.ToString();
            object[] pars = new object[] { SqlEscape(LimitValue), SqlEscape(LimitId), SqlEscape(Sort), SqlEscape(LimitType) };
            int count = Common.WinDbBaseManage.ExecuteSqlWithSQLServer(new WinDbBase().GetConnectionString(DBName), string.Format(sql, pars));
            return count > 0;
        }
    }
}
