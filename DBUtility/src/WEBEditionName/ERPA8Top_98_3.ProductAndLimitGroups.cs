/*
 * Reads and edits permission-group and product-group records in an account database through
 * DbHelperSQL, using the connection string DBHelperSQLP.ConnectionStringList gives for DBName. The
 * paged readers share one pattern. A COUNT(*) query fills the ref count, then a ROW_NUMBER()
 * subquery returns the rows numbered page + 1 through page + pagesize, so page is a starting row
 * offset rather than a page number. Product groups are soft-deleted through a Del flag, and the
 * group count, list and code checks filter on Del=0. The bool write methods return true only when
 * ExecuteSql reports a count above zero.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using System.Data.Common;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 用户组集分页
        /// </summary>
        /// <param name="pagesize">每页显示的记录数</param>
        /// <param name="page">当前页码，按页显示时的起始查询位置</param>
        /// <param name="LimitId">外键</param>
        /// <param name="count">记录数</param>
        /// <returns="">DataTable</returns
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // count is the total number of matching rows, not just the current page, so callers
            // can work out the number of pages from it.
            string sql = string.Format("SELECT COUNT(*) FROM [Limitgroupset] WHERE [LimitId]='{0}'", EscapeSqlLiteral(LimitId));
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql));

            // With page = 20 and pagesize = 10, the BETWEEN range is 21 to 30 and yields those ten
            // rows. With page = 0 it yields the first pagesize rows.
            sql = string.Format(@"SELECT * FROM
                          (SELECT [LimitsetID],[LimitId],[LimitName],[LimitValue],ROW_NUMBER()OVER(ORDER BY [LimitId] ASC)AS rn FROM [Limitgroupset] WHERE [LimitId]='{0}'
            )AS cT
	        WHERE cT.rn BETWEEN {1} AND {2}", EscapeSqlLiteral(LimitId), page + 1, page + pagesize);

            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 获取树表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The caller supplies the full statement, and only the first result table is returned.
            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 获得用户权限级别分页
        /// </summary>
        /// <param name="sort">用户组ID</param>
        /// <param name="count">返回记录数或者行数</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName,ref int count,int pagesize, int page, string LimitId)
        {

            // The count query is built from five pieces. Its Sort and LimitId filters match those
            // of the page query, so count agrees with the rows being paged.
            string[] sqlArray = new string[5];
            sqlArray[0] = "SELECT COUNT(*) FROM [Solvotec_UserLimitType] WHERE [Sort]='";
            sqlArray[1] = EscapeSqlLiteral(sort);
            sqlArray[2] = "' and Solvotec_UserLimitType.[LimitId]='";
            sqlArray[3] = EscapeSqlLiteral(LimitId);
            sqlArray[4] = "'";
            string sql = string.Concat(sqlArray);
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql));
            // LimitName comes from a correlated subquery on Limitgroup where LimitId equals the
            // row's LimitType. It is NULL when no group matches, and SQL Server raises an error if
            // more than one matches. Rows are numbered by LimitType, descending.
            string s = @"SELECT * FROM
                          (SELECT (SELECT LimitName FROM [dbo].[Limitgroup] WHERE Solvotec_UserLimitType.LimitType=Limitgroup.LimitId) LimitName,[LimitType],[Sort],[StateFlag],ROW_NUMBER()OVER(ORDER BY [LimitType] DESC)AS rn FROM [Solvotec_UserLimitType] WHERE [Sort]='{0}'AND [LimitId]='{3}'
            )AS cT
	        WHERE cT.rn BETWEEN {1} AND {2}";
            // The placeholders are not in order: {0} is sort, {1} and {2} are the row range, and
            // {3} is LimitId. The argument order here must follow those numbers.
            string sqlPage = string.Format(s, EscapeSqlLiteral(sort), page + 1, page + pagesize, EscapeSqlLiteral(LimitId));
            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sqlPage).Tables[0];
        }

        /// <summary>
        /// 更新用户组集
        /// </summary>
        /// <param name="LimitValue">权限值</param>
        /// <param name="LimitId">外键</param>
        /// <param name="Sort">外键</param>
        /// <returns="bool">成功返回true，失败返回false</returns
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // Only the row matching LimitId, Sort and LimitType together is updated. The method
            // returns false when no row matched.
            string sql = string.Format("UPDATE  [Solvotec_UserLimitType]  SET[LimitValue]='{0}' WHERE [LimitId]='{1}' AND Sort='{2}' AND [LimitType]='{3}'", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), EscapeSqlLiteral(Sort), EscapeSqlLiteral(LimitType));
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        /// <summary>
        /// 批量编辑权限级别
        /// </summary>
        /// <param name="LimitValue">权限值</param>
        /// <param name="LimitId">权限组</param>
        /// <param name="LimitType">权限类型列表</param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue,  string LimitId,string LimitType, string DBName)
        {
            // The text placed in IN (...) is the result of DBHelperCom.GetSetLimitValue, called
            // with LimitType, a quote and a comma, and then wrapped in one more pair of quotes.
            string s = DBHelperCom.GetSetLimitValue(LimitType,"'",",");

            s = "'" + s + "'";

            // Every listed LimitType under the given LimitId gets the same LimitValue in one
            // statement. The result is true if at least one row changed.
            string sql = string.Format("UPDATE [Solvotec_UserLimitType] SET [LimitValue]='{0}' WHERE [LimitId]='{1}' AND [LimitType] IN ({2})", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), s);
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        /// <summary>
        /// 获取货品分组分页
        /// </summary>
        /// <param name="pagesize">每页显示的记录数</param>
        /// <param name="page">当前页码，按页显示时的起始查询位置</param>
        /// <param name="count">记录数</param>
        /// <returns="datatable">datatable</returns
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Soft-deleted groups are excluded from the count, using the same Del=0 filter as the
            // page query so the two agree.
            string sql = "SELECT COUNT(*) FROM [Ptype_Group] WHERE [Del]=0";
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql));

            // Rows are numbered with the highest PtypeID first before the page range is cut out.
            sql = String.Format(@"SELECT [PtypeName],[PtypeCode],[PtypeID],[Comment]
	        FROM (SELECT [PtypeName],[PtypeCode],[PtypeID],[Comment],ROW_NUMBER()OVER(ORDER BY [PtypeID] DESC)AS rn FROM [Ptype_Group] WHERE [Del]=0)AS tab
	        WHERE rn BETWEEN {0}
	        AND {1}", page + 1, page + pagesize);

            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 货品分组显示集
        /// </summary>
        /// <param name="pagesize">每页显示的记录数</param>
        /// <param name="page">当前页码，按页显示时的起始查询位置</param>
        /// <param name="PtypeCode">外键</param>
        /// <param name="count">记录数</param>
        /// <returns="">DataTable</returns
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // The count is filtered by PtypeCode, the same filter the page query uses.
            string sql = String.Format(@"SELECT COUNT(*) FROM [Ptype_Groupset] WHERE [PtypeCode]='{0}' ", PtypeCode);
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql));

            // {2} is PtypeCode, and {0} and {1} are the row range. Rows are numbered in XSJ order.
            sql = string.Format(@"
          SELECT * FROM (SELECT [SetID],[Name],[Model],[Unitname],[CommTypeId],ROW_NUMBER() OVER(ORDER BY [XSJ])AS rn FROM [Ptype_Groupset] WHERE [PtypeCode]='{2}' )
            AS cT
	        WHERE cT.rn BETWEEN {0} AND {1}", page + 1, page + pagesize, PtypeCode);

            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 检查编码
        /// </summary>
        /// <param name="ptypeCode">编码</param>
        /// <param name="ptypeName">名称</param>
        /// <returns>存在返回true，否则返回false</returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // The result is true when any live group already has this code or this name, so a new
            // group must differ from each of them in both.
            string[] strArray = new string[5];
            strArray[0] = "SELECT COUNT(*) FROM [Ptype_Group] WHERE ([PtypeCode]='";
            strArray[1] = EscapeSqlLiteral(ptypeCode);
            strArray[2] = "' OR [PtypeName]='";
            strArray[3] = EscapeSqlLiteral(ptypeName);
            strArray[4] = "') AND [Del]=0";
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), string.Concat(strArray))) > 0;
        }

        /// <summary>
        /// 增加货品分组
        /// </summary>
        /// <param name="ptypeCode">编码</param>
        /// <param name="ptypeName">名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName">帐套</param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Del is written as 0 so the new group shows up in the Del=0 queries. Xsj gets
            // DateTime's default ToString text, which depends on the current culture.
            string sql = string.Format(@"INSERT INTO [Ptype_Group]
            ([PtypeCode],[PtypeName],[Del],[Comment],[Xsj])
            VALUES ('{0}','{1}',{2},'{3}','{4}')", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), 0, EscapeSqlLiteral(comment), DateTime.Now.ToLocalTime());
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        /// <summary>
        /// 货品分类编辑查询是否存在编码
        /// </summary>
        /// <param name="ptypeCode">编码</param>
        /// <param name="ptypeName">名称</param>
        /// <returns>存在返回true，否则返回false</returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // This is the insert check with the edited group excluded by PtypeID, so a group that
            // keeps its own code or name does not clash with itself.
            string[] strArray = new string[7];
            strArray[0] = "SELECT COUNT(*) FROM [Ptype_Group] WHERE ([PtypeCode]='";
            strArray[1] = EscapeSqlLiteral(ptypeCode);
            strArray[2] = "' OR [PtypeName]='";
            strArray[3] = EscapeSqlLiteral(ptypeName);
            strArray[4] = "') AND [Del]=0 AND [PtypeID]<>'";
            strArray[5] = EscapeSqlLiteral(ptypeId);
            strArray[6] = "'";
            return Convert.ToInt32(DbHelperSQL.GetSingle(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), string.Concat(strArray))) > 0;
        }

        /// <summary>
        /// 编辑货品分组
        /// </summary>
        /// <param name="ptypeId">外键编码</param>
        /// <param name="ptypeCode">编码</param>
        /// <param name="ptypeName">名称</param>
        /// <param name="comment">备注</param>
        /// <returns="bool">成功返回true，失败返回false</returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = string.Format("UPDATE [Ptype_Group] SET [PtypeCode] = '{0}',[PtypeName] = '{1}' , [Comment] ='{2}' WHERE [PtypeID] = '{3}'", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), EscapeSqlLiteral(comment), EscapeSqlLiteral(ptypeId));
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        /// <summary>
        /// 删除货品分组
        /// </summary>
        /// <param name="ptypeId">PtypeID</param>
        /// <returns="bool">成功返回true，失败返回false</returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // The group row is only flagged Del=1, but its Ptype_Groupset rows whose CommTypeId
            // equals the ID are removed outright. Both statements go in one ExecuteSql call, and
            // success is a returned count above zero.
            string sql = "UPDATE [Ptype_Group] SET [Del]=1 WHERE [PtypeID] = '" + EscapeSqlLiteral(ptypeId) + "';";
            sql += " DELETE FROM [Ptype_Groupset] WHERE [CommTypeId]='" + EscapeSqlLiteral(ptypeId) + "';";
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        /// <summary>
        /// 获取快捷货品列表
        /// </summary>
        /// <returns="">DataTable</returns
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only PType rows with Del=0 are listed, ordered by ptypeID, then code, name and ID.
            // The whole list comes back without paging.
            strSql.Append(" SELECT P.ID,P.PTypeName,P.ptypeID,P.PTypeCode,P.PTypeModel," +
                                          "  P.PTypeUnits,P.Purchaseprice,P.Saleprice,P.WholesalePrice,P.NowPrice,P.Spell FROM PType P WHERE P.Del=0" +
                                          " ORDER BY P.ptypeID,P.PTypeCode,P.PTypeName,P.ID  ASC");
 
            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除货品分组集
        /// </summary>
        /// <param name="ptypeId">PtypeID</param>
        /// <param name="typeid">SetID</param>
        /// <returns="bool">bool</returns
        public override bool DelPtypeGroupSet(string ptypeId, string typeid,string DBName)
        {
            // The set row is flagged Del=1 rather than deleted, and is matched on both PtypeID and
            // SetID.
            string[] strArray = new string[5];
            strArray[0] = "UPDATE [Ptype_Groupset] SET [Del]=1 WHERE [PtypeID]='";
            strArray[1] = EscapeSqlLiteral(ptypeId);
            strArray[2] = "' AND [SetID]='";
            strArray[3] = EscapeSqlLiteral(typeid);
            strArray[4] = "'";
            string sql = string.Concat(strArray);
          
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }
        /// <summary>
        /// 删除往来单位
        /// </summary>
        /// <param name="nub">删除m_id</param>
        public override int DelCollection(string nub,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike the bool methods, this returns the ExecuteSql count as it is, so 0 means no
            // row with that m_Id was deleted.
            strSql.Append("DELETE MakeCollectionList WHERE [m_Id]='" + EscapeSqlLiteral(nub) + "'");
            return DbHelperSQL.ExecuteSql(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), strSql.ToString());
        }

        /// <summary>
        /// 查询登录名重复数
        /// </summary>
        /// <param name="LoginID">LoginID</param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Live users (DEL=0) with this LoginID are counted by loading the matching rows and
            // taking Rows.Count. A result of 0 means the login name is not in use.
            strSql.Append("SELECT * FROM USER_INFO WHERE [LoginID]='" + EscapeSqlLiteral(LoginID) + "' and DEL=0");

            return DbHelperSQL.Query(DBUtility.DBHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }
    }
}
