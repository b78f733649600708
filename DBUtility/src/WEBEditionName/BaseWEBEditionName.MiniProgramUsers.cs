/*
 * Reads and writes rows of the WEB_EditionName table in the database named by DBName. Each method
 * gets its helper anew from DbHelperSQL.GetDbHelperSQLForDBName, using the shared connection
 * string. Insert, update and delete bind their values through SqlParameter and report success only
 * when more than zero rows are affected. The readers instead append a caller-supplied clause to a
 * fixed select. Rows are addressed by SysID, and every insert or update stamps DateStamp with the
 * local DateTime.Now rather than with a caller value.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据访问抽象基础类
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {

 

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool savedata(string DBName, string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {
            // The column list, the value placeholders and the parameter array below must all stay
            // in the same order, because values are assigned by array index.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into WEB_EditionName(");
            strSql.Append("SysID,WeChatID,LoginID,Mobile,Person,DateStamp,Comment)");
            strSql.Append(" values (");
            strSql.Append("@SysID,@WeChatID,@LoginID,@Mobile,@Person,@DateStamp,@Comment)");
            // Strings are sized VarChar 50, except Comment at 256. SqlParameter truncates a longer
            // input string to the declared Size rather than rejecting it.
            SqlParameter[] parameters = {
					new SqlParameter("@SysID", SqlDbType.VarChar,50),
					new SqlParameter("@WeChatID", SqlDbType.VarChar,50),
					new SqlParameter("@LoginID", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Person", SqlDbType.VarChar,50),
					new SqlParameter("@DateStamp", SqlDbType.DateTime),
					new SqlParameter("@Comment", SqlDbType.VarChar,256)};
            // These indexes follow the declaration order above. If a parameter is inserted earlier
            // in the array, each value after it shifts to the wrong column.
            parameters[0].Value = SysID;
            parameters[1].Value = WeChatID;
            parameters[2].Value = LoginID;
            parameters[3].Value = Mobile;
            parameters[4].Value = Person;
            parameters[5].Value = DateTime.Now;
            parameters[6].Value = Comment;
             int rows = DBUtility.DbHelperSQL.GetDbHelperSQLForDBName(DBUtility.DbHelperSQL.GetConnectionString(), DBName).ExecuteSql(strSql.ToString(), parameters);
            // Any count above zero counts as success, so an insert that affects no rows returns
            // false.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool updata(string DBName, string SysID, string WeChatID, string LoginID, string Mobile, string Person, string Comment)
        {

            // SysID is only the key here and is never changed. An unknown SysID updates nothing,
            // and the method returns false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update WEB_EditionName set ");
            strSql.Append("WeChatID=@WeChatID,");
            strSql.Append("LoginID=@LoginID,");
            strSql.Append("Mobile=@Mobile,");
            strSql.Append("Person=@Person,");
            strSql.Append("DateStamp=@DateStamp,");
            strSql.Append("Comment=@Comment");
            strSql.Append(" where SysID=@SysID");
            SqlParameter[] parameters = {
					new SqlParameter("@WeChatID", SqlDbType.VarChar,50),
					new SqlParameter("@LoginID", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Person", SqlDbType.VarChar,50),
					new SqlParameter("@DateStamp", SqlDbType.DateTime),
					new SqlParameter("@Comment", SqlDbType.VarChar,256),
					new SqlParameter("@SysID", SqlDbType.VarChar,50)};
            parameters[0].Value = WeChatID;
            parameters[1].Value = LoginID;
            parameters[2].Value = Mobile;
            parameters[3].Value = Person;
            parameters[4].Value = DateTime.Now;
            parameters[5].Value = Comment;
            // SysID is declared last, so it is assigned at index 6.
            parameters[6].Value = SysID;

            int rows = DBUtility.DbHelperSQL.GetDbHelperSQLForDBName(DBUtility.DbHelperSQL.GetConnectionString(), DBName).ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetMiniProgramUsers(string DBName, string Where)
        {
            // The select ends with a space and Where is appended verbatim. The caller must include
            // the where keyword itself, for example "where Mobile='x'", or pass "" to get every
            // row. Only Tables[0] is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from WEB_EditionName ");
            return DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName).Query(strSql.ToString() + Where).Tables[0];
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateMiniProgramUsers(string DBName, string SysID, string PassWord, string LoginID, string Mobile, string Person, string Comment, string Operation)
        {
            // Operation "2" always writes PassWord, even when it is an empty string. Any other
            // Operation value, including null, takes the else branch.
            if (Operation == "2")
            {
                DbHelperSQL MyHelper = DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName);
                SqlParameter[] parameters = {
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@LoginID", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Person", SqlDbType.VarChar,50),
					new SqlParameter("@DateStamp", SqlDbType.DateTime),
					new SqlParameter("@Comment", SqlDbType.VarChar,256),
					new SqlParameter("@SysID", SqlDbType.VarChar,50)};
                parameters[0].Value = PassWord;
                parameters[1].Value = LoginID;
                parameters[2].Value = Mobile;
                parameters[3].Value = Person;
                parameters[4].Value = DateTime.Now;
                parameters[5].Value = Comment;
                parameters[6].Value = SysID;

                int num = MyHelper.ExecuteSql("  update WEB_EditionName set PassWord=@PassWord,LoginID=@LoginID,Mobile=@Mobile,Person=@Person,DateStamp=@DateStamp,Comment=@Comment where SysID=@SysID", parameters);
                return num > 0 ? true : false;
            }
            else
            {
                DbHelperSQL MyHelper = DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName);
                // @PassWord is always added to the array, even when the statement below does not
                // reference it.
                SqlParameter[] parameters = {
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@LoginID", SqlDbType.VarChar,50),
					new SqlParameter("@Mobile", SqlDbType.VarChar,50),
					new SqlParameter("@Person", SqlDbType.VarChar,50),
					new SqlParameter("@DateStamp", SqlDbType.DateTime),
					new SqlParameter("@Comment", SqlDbType.VarChar,256),
					new SqlParameter("@SysID", SqlDbType.VarChar,50)};
                parameters[0].Value = PassWord;
                parameters[1].Value = LoginID;
                parameters[2].Value = Mobile;
                parameters[3].Value = Person;
                parameters[4].Value = DateTime.Now;
                parameters[5].Value = Comment;
                parameters[6].Value = SysID;

                // PassWord is appended only when it is not "". For example, PassWord "" gives "...
                // Comment=@Comment  where SysID=@SysID", and "abc" adds ",PassWord=@PassWord ". An
                // empty password therefore leaves the stored one unchanged.
                int num = MyHelper.ExecuteSql(" update WEB_EditionName set LoginID=@LoginID,Mobile=@Mobile,Person=@Person,DateStamp=@DateStamp,Comment=@Comment " + (PassWord == "" ? "" : ",PassWord=@PassWord ") + " where SysID=@SysID", parameters);
                return num > 0 ? true : false;
            }

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteMiniProgramUsers(string DBName, string SysID)
        {
            // Runs the same parameterised delete by SysID as deletedata below.
            string Where = " where SysID=@SysID";
            SqlParameter[] parameters = {
					new SqlParameter("@SysID", SqlDbType.VarChar,50)			};
            parameters[0].Value = SysID;
            int num = DBUtility.DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName).ExecuteSql("delete from WEB_EditionName " + Where, parameters);
            return num > 0 ? true : false;
        }


        /// <summary>
        /// 根据条件返回数据集
        /// </summary>
        /// <param name="where">查询条件</param>
        public DataTable getdatatable(string DBName, string where)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Builds the same select as GetMiniProgramUsers. Here too, where is appended verbatim
            // and must carry its own where keyword.
            strSql.Append("select * from WEB_EditionName ");
            strSql.Append(where);
            return DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool deletedata(string DBName, string SysID)
        {
            // Deletes by SysID and returns true only when at least one row was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from WEB_EditionName ");
            strSql.Append(" where SysID=@SysID");
            SqlParameter[] parameters = {
					new SqlParameter("@SysID", SqlDbType.VarChar,50)			};
            parameters[0].Value = SysID;

            int rows = DBUtility.DbHelperSQL.GetDbHelperSQLForDBName(DBUtility.DbHelperSQL.GetConnectionString(), DBName).ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据条件返回数据集
        /// </summary>
        /// <param name="where">查询条件</param>
        public DataTable getdataSendtable(string DBName, string where)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Differs from getdatatable only in the leading space of the select text.
            strSql.Append(" select * from WEB_EditionName ");
            strSql.Append(where);
            return DbHelperSQL.GetDbHelperSQLForDBName(DbHelperSQL.GetConnectionString(), DBName).Query(strSql.ToString()).Tables[0];
        }




    }
}
