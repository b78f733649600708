/*
 * Reads and writes home-page product groups in TP_ListImages, the quick-pick products, the
 * favourites barcode table and the auto check-in settings and lists. Most methods build one SQL
 * statement, bind the inputs as SqlParameters with null replaced by an empty string, and run it on
 * the connection SqlHelpers.GetConnection returns for DBName. Results come back as a bool from the
 * affected-row count, as a raw count, or as the first table of a query. The two paged lists run a
 * COUNT query and then a ROW_NUMBER window query, treating page as a row offset.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 做首页商品分类的添加
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, String DBName)
        {
            // A new group always gets raxis_num '0' and Flag '0' as fixed literals. Only code,
            // name, comment and date come from parameters.
            string strSql = @"INSERT INTO TP_ListImages
        (ptypeCode
        ,ptypeName
        ,raxis_num
        ,comment
        ,raxis_date
        ,Flag)
        VALUES
        (@ptypeCode
        ,@ptypeName
        ,'0'
        ,@comment
        ,@raxis_date
        ,'0');";
            // The date parameter uses the name-and-value constructor, so DateTime.Now taken here
            // is its value. The other three are declared as NVarChar with sizes 50, 50 and 150,
            // and their values are set below.
            SqlParameter[] parameters = {
					new SqlParameter("@ptypeCode", SqlDbType.NVarChar,50),
					new SqlParameter("@ptypeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@comment",SqlDbType.NVarChar,150),
                    new SqlParameter("@raxis_date",DateTime.Now)};
            // Null inputs become empty strings, so no parameter is ever left without a value.
            parameters[0].Value = ptypeCode ?? string.Empty;
            parameters[1].Value = ptypeName ?? string.Empty;
            parameters[2].Value = comment ?? string.Empty;
            int rows = DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), strSql.ToString(), parameters);
            // True only when the insert affected at least one row.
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
        /// 编辑时确定数据的唯一性,返回其他记录中是否已经有此值
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, String DBName)
        {
            // Counts only rows that have both the same code and the same name but a different id.
            // For example, editing id 5 to "A1"/"Fruit" while id 7 already holds "A1"/"Fruit"
            // gives 1, so the method returns true. A row that matches only the code is not
            // counted.
            string[] str ={@"SELECT ",
                           " COUNT(1) raxis_Count ",
                           " FROM TP_ListImages WHERE ",
                           " ptypeCode=@ptypeCode",
                           " AND ptypeName=@ptypeName",
                           " AND ptypeid <>@ptypeId"
                   };
            string sthSql = String.Concat(str);
            SqlParameter[] parameters = {
                    new SqlParameter("@ptypeCode", ptypeCode ?? string.Empty),
                    new SqlParameter("@ptypeName", ptypeName ?? string.Empty),
                    new SqlParameter("@ptypeId", ptypeId ?? string.Empty)};
            // COUNT(1) comes back as an int, which is what the unboxing cast needs.
            return (int)DbHelperSQL.GetSingle(SqlHelpers.GetConnection(DBName), sthSql, parameters) > 0;
        }

        /// <summary>
        /// 对商品分类做编辑(修改)
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, String DBName)
        {
            // Only code, name and comment change. Flag, raxis_num and raxis_date keep their
            // values.
            string strSql = @"UPDATE TP_ListImages SET 
            ptypeCode=@ptypeCode, 
            ptypeName=@ptypeName, 
            comment=@comment 
            WHERE ptypeId=@ptypeId;";
            SqlParameter[] parameters = {
					new SqlParameter("@ptypeCode", SqlDbType.NVarChar,50),
					new SqlParameter("@ptypeName", SqlDbType.NVarChar,50),
					new SqlParameter("@comment", SqlDbType.NVarChar,150),
                    new SqlParameter("@ptypeId",SqlDbType.Int)};
            parameters[0].Value = ptypeCode ?? string.Empty;
            parameters[1].Value = ptypeName ?? string.Empty;
            parameters[2].Value = comment ?? string.Empty;
            // The string id goes into an Int-typed parameter, so it must hold a number for the
            // command to run.
            parameters[3].Value = ptypeId;
            int rows = DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), strSql.ToString(), parameters);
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
        /// 删除我的轮盘图商品分类
        /// </summary>
        /// <param name="ptypeId"></param>
        public override bool DelPtypeGroup(string ptypeId, String DBName)
        {
            // Both deletes run in one batch and share @ptypeId. The second removes TP_XFJ rows
            // with Flag '0' whose type_id belongs to the group in TP_Ptypegroup_set.
            // TP_Ptypegroup_set itself is left untouched.
            string sthSql = "DELETE FROM TP_ListImages WHERE " + " ptypeId=@ptypeId;";
                    sthSql += @"DELETE FROM TP_XFJ WHERE Flag='0' AND type_id IN(
                                SELECT distinct tptypeId
                                FROM TP_Ptypegroup_set b
                                WHERE b.ptypeId=@ptypeId)";
            SqlParameter[] parameters = {
                    new SqlParameter("@ptypeId", ptypeId ?? string.Empty)};
            // True when the helper reports any affected rows.
            int rows = DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), sthSql, parameters);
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
        /// 加载快捷功能下所有已启用的商品
        /// </summary>
        public override DataTable GetFastCommodities(String DBName)
        {
            StringBuilder str = new StringBuilder();
            // Because b.Flag='0' is tested in WHERE, quick products with no matching group row are
            // dropped, just as with an inner join. Rows come back in ascending raxis_num order.
            str.Append(@"Select a.*
		                 From TP_Fastcommodities a
		                 Left join TP_Ptypegroup b on a.tptypeId =b.tptypeId
		                 Where b.Flag ='0' AND a.Flag='0'
		                 Order by a.raxis_num asc ");
                            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除快捷商品里分类下的所有商品ID,
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, String DBName)
        {
            // @typeid binds as one value, so IN (@typeid) compares tptypeId with that whole
            // string. A comma-separated list matches only if a tptypeId equals the full text.
            string[] str ={ @"DELETE FROM TP_XFJ WHERE Flag='0' AND type_id IN ( ",
                            "SELECT distinct tptypeId ",
                            "FROM TP_Ptypegroup_set WHERE ptypeId=@ptypeId",
                            " AND tptypeId IN (",
                            "@typeid",
                            " ))"};
            string sthSql = string.Concat(str);
            SqlParameter[] parameters = {
                    new SqlParameter("@ptypeId", ptypeId ?? string.Empty),
                    new SqlParameter("@typeid", typeid ?? string.Empty)};
            int rows = DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), sthSql, parameters);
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
        /// 删除收藏夹
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        public override int DelCollection(string nub, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // Deletes every favourites row whose short barcode equals nub and returns how many
            // rows went.
            str.Append(@"DELETE FROM TY_put_barcode_summary
		                 Where " +
                                "ptype_pac_barcode_short=@nub");
            SqlParameter[] parameters = {
                    new SqlParameter("@nub", nub ?? string.Empty)};
                            return DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), str.ToString(), parameters);
        }

        /// <summary>
        /// 是否重复登陆账号(验证手机号)
        /// </summary>
        /// <param name="LoginID"></param>
        public override int RepeatLoginID(string LoginID, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // All active operators with this mobile number are loaded and counted. A result of 0
            // means the number is not yet in use.
            str.Append(@"SELECT *
	                    FROM TP_Operator
	                    WHERE Flag='0' AND mobile_phone=@LoginID");
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginID", LoginID ?? string.Empty)};
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString(), parameters).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 查询所有的自动签到参数
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, String DBName)
        {
            // Uses the same FLAG=0 filter as the paged query, so the total matches the rows being
            // paged.
            string strsql = @"select count(1) from TY_Hour_Info where FLAG=0 ";
            count = (int)DbHelperSQL.GetSingle(SqlHelpers.GetConnection(DBName), strsql);
            StringBuilder str = new StringBuilder();
            // page and pagesize are ints, so they go into the SQL unquoted. For example, page 0
            // with pagesize 15 returns rows 1 through 15 in Hour_Id order.
            str.Append(string.Format(@"select * from (select ROW_NUMBER() OVER( order by Hour_Id Asc) as rowNum,* from TY_Hour_Info where FLAG=0 ) as a where rowNum >{0} and rowNum <={1} ", page, page + pagesize));
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取所有的自动签到时间参数
        /// </summary>
        /// <param name="DBName"></param>
        public override DataTable GetALLAutoCheckInList(String DBName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(@"select * from ty_Hour_Info where FLAG=0");
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取签到时间跨度
        /// </summary>
        /// <param name="DBName"></param>
        public override DataTable GetTimeSpanSign(String DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns one row holding the smallest TIMESPAN among active rows, or NULL when none
            // are active.
            str.Append(@"SELECT min(TIMESPAN) AS TIMESPAN
	                     FROM TY_Hour_Info
	                     WHERE FLAG='0'");
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// 设置自动签到时间跨度
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        public override int UpdateTimeSpanSign(string tine, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // There is no WHERE clause, so TIMESPAN is set on every row of TY_Hour_Info, flagged
            // or not. The affected count is returned.
            str.Append(@"UPDATE TY_Hour_Info
                            SET TIMESPAN =@tine");
            SqlParameter[] parameters = {
                    new SqlParameter("@tine", tine ?? string.Empty)};
            return DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), str.ToString(), parameters);
        }

        /// <summary>
        /// 获取签到时间
        /// </summary>
        /// <param name="DBName"></param>
        public override DataTable GetTimeset(String DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns one row with the latest FLAG_TIME in the whole table.
            str.Append(@"Select max(FLAG_TIME) AS FLAG_TIME from TY_flagtime_info");
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }

        /// <summary>
        /// 设置签到时间
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        public override int UpdateTimeset(string tine, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // There is no WHERE clause, so every row of TY_flagtime_info gets the same FLAG_TIME.
            str.Append(@"UPDATE TY_flagtime_info
                            SET FLAG_TIME =@tine");
            SqlParameter[] parameters = {
                    new SqlParameter("@tine", tine ?? string.Empty)};
            return DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), str.ToString(), parameters);
        }

        /// <summary>
        /// 删除某一条记录
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // A row is deleted only when both LoginID and Hour_Id match.
            str.Append(@"DELETE FROM TY_Hour_Info
		                 WHERE LoginID=@LoginID AND Hour_Id=@Num");
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginID", LoginID ?? string.Empty),
                    new SqlParameter("@Num", Num ?? string.Empty)};
            return DbHelperSQL.ExecuteSql(SqlHelpers.GetConnection(DBName), str.ToString(), parameters);
        }

        /// <summary>
        /// 是否记录过
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        public override int isrecord(string LoginID, String DBName)
        {
            StringBuilder str = new StringBuilder();
            // The LoginID argument is compared against Hour_Id, and the number of matching rows is
            // returned.
            str.Append(@"SELECT *
	                     FROM TY_Hour_Info
	                     Where Hour_Id=@LoginID");
            SqlParameter[] parameters = {
                    new SqlParameter("@LoginID", LoginID ?? string.Empty)};
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString(), parameters).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 查询自动签到用户名单
        /// </summary>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, String DBName)
        {
            #region

            // where is added verbatim after FLAG='0', so it must be empty or begin with AND. The
            // same text goes into both queries, which keeps the count in line with the pages.
            string strsql = string.Format(@"select count(1) from TP_AutoReso where FLAG='0' {0}", where);
            count = (int)DbHelperSQL.GetSingle(SqlHelpers.GetConnection(DBName), strsql);

            StringBuilder str = new StringBuilder();
            str.Append(string.Format(@"SELECT * from 
		                    (select ROW_NUMBER() OVER( order by AutoR_Id asc) as rowNum,* from TP_AutoReso where FLAG='0' {0}) as a 
		                    where rowNum >{1} and rowNum <={2}", where, page, page + pagesize));
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];

            #endregion
        }

        /// <summary>
        /// 查询签到用户列表
        /// </summary>
        /// <param name="DBName"></param>
        public override DataTable GetUserList(String DBName)
        {
            StringBuilder str = new StringBuilder();
            // Rows with NULL or empty mobile_phone are both left out, because NULL<>'' is not
            // true.
            str.Append(@"Select mobile_phone
	                    from TY_user_info
	                    Where FLAG=0 and mobile_phone<>'' ");
            return DbHelperSQL.Query(SqlHelpers.GetConnection(DBName), str.ToString()).Tables[0];
        }
    }
}
