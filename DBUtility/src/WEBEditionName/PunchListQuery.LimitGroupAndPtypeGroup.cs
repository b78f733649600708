/*
 * Runs SQL Server statements for membership-level rights, limit groups and product-type groups,
 * each against the connection SqlHelper resolves from DBName. Statements are built as text, with
 * most caller values passed through SqlText, while the sort and Sort conditions and GetTreeTabel's
 * sql go in verbatim. The paged readers share one pattern: a count query writes the ref count,
 * then a ROW_NUMBER query returns row numbers page+1 through page+pagesize, so page acts as a row
 * offset. Writers return the ExecuteNonQuery result or whether it was above zero.
 */
using DBUtility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    //会员等级权限模块
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 复制权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // One batch does the copy. Seven deletes clear the target group's rows for ModuleType
            // 1 through 7. Seven insert-selects then copy the source group's rows for the same
            // types, each with a fresh newid(), the current getdate() and GroupID set to _LoginID.
            // Rows of any other ModuleType are left alone. Because the deletes come first, when
            // _LoginID equals FromID the source rows are removed before they are read, and the
            // group ends with no rows for those types.
            StringBuilder strSql = new StringBuilder();
            string[] strP = new string[43];
            // Even slots hold SQL text and odd slots hold escaped IDs. Each ID sits between a
            // fragment that opens a quoted literal and one that closes it.
            strP[0] = "delete from WLT_BasicRights where ModuleType='1' and GroupID='";
            strP[1] = SqlText(_LoginID);
            strP[2] = "';delete from WLT_BasicRights where ModuleType='2' and GroupID='";
            strP[3] = SqlText(_LoginID);
            strP[4] = "';delete from WLT_BasicRights where ModuleType='3' and GroupID='";
            strP[5] = SqlText(_LoginID);
            strP[6] = "';delete from WLT_BasicRights where ModuleType='4' and GroupID='";
            strP[7] = SqlText(_LoginID);
            strP[8] = "';delete from WLT_BasicRights where ModuleType='5' and GroupID='";
            strP[9] = SqlText(_LoginID);
            strP[10] = "';delete from WLT_BasicRights where ModuleType='6' and GroupID='";
            strP[11] = SqlText(_LoginID);
            strP[12] = "';delete from WLT_BasicRights where ModuleType='7' and GroupID='";
            strP[13] = SqlText(_LoginID);
            // The target group ID goes in as a quoted literal in the select list, so every copied
            // row is stamped with it instead of the source GroupID.
            strP[14] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[15] = SqlText(_LoginID);
            strP[16] = "' from WLT_BasicRights where ModuleType='1' and GroupID='";
            strP[17] = SqlText(FromID);
            strP[18] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[19] = SqlText(_LoginID);
            strP[20] = "' from WLT_BasicRights where ModuleType='2' and GroupID='";
            strP[21] = SqlText(FromID);
            strP[22] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[23] = SqlText(_LoginID);
            strP[24] = "' from WLT_BasicRights where ModuleType='3' and GroupID='";
            strP[25] = SqlText(FromID);
            strP[26] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[27] = SqlText(_LoginID);
            strP[28] = "' from WLT_BasicRights where ModuleType='4' and GroupID='";
            strP[29] = SqlText(FromID);
            strP[30] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[31] = SqlText(_LoginID);
            strP[32] = "' from WLT_BasicRights where ModuleType='5' and GroupID='";
            strP[33] = SqlText(FromID);
            strP[34] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[35] = SqlText(_LoginID);
            strP[36] = "' from WLT_BasicRights where ModuleType='6' and GroupID='";
            strP[37] = SqlText(FromID);
            strP[38] = "';insert into WLT_BasicRights(ID,OperateIP,OperateUser,OperateDate,ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,GroupID) select newid(),OperateIP,OperateUser,getdate(),ModuleType,ModuleName,LimitID,LimitName,Attribute,State,Remark,'";
            strP[39] = SqlText(_LoginID);
            strP[40] = "' from WLT_BasicRights where ModuleType='7' and GroupID='";
            strP[41] = SqlText(FromID);
            strP[42] = "'";
            strSql.Append(string.Concat(strP));
            return SqlHelper.ExecuteNonQuery(SqlHelper.getdefaultconnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// The where clause is 1=1, so every row of WLT_PriceRights is overwritten. LimitValue and
        /// OperateUser both take _LoginID, Remark takes FromID, and OperateDate takes the local
        /// time as text.
        /// </summary>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] strP = new string[9];
            strP[0] = "Update  WLT_PriceRights set LimitValue='";
            strP[1] = SqlText(_LoginID);
            strP[2] = "' ,OperateUser='";
            strP[3] = SqlText(_LoginID);
            strP[4] = "' ,OperateDate='";
            // In this custom format, '/' and ':' become the current culture's date and time
            // separators. The text is day first, then month, a four-digit year and 24-hour time.
            strP[5] = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            strP[6] = "' ,Remark='";
            strP[7] = SqlText(FromID);
            strP[8] = "' where 1=1";
            strSql.Append(string.Concat(strP));
            return SqlHelper.ExecuteNonQuery(SqlHelper.getdefaultconnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// 会员分组总分获取
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The count uses the same LimitType filter as the page query, so count is the total
            // across all pages.
            string sqlcount = string.Format("select count(*) from WLT_Limit where LimitType='{0}'", SqlText(LimitId));

            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.getdefaultconnection(DBName), sqlcount));

            // page is a row offset, not a page index: page=20 with pagesize=10 selects row numbers
            // 21 through 30. Rows are numbered by LimitId ascending, and the outer ORDER BY gives
            // the slice that order, since BETWEEN alone sets none.
            string strShow = string.Format(@"SELECT * FROM (SELECT  ID,LimitID,LimitName,No=ROW_NUMBER() OVER( ORDER BY LimitId ASC),LimitValue 
                                                                    FROM WLT_Limit Where LimitType='{0}') AS T 
                                                            WHERE T.No BETWEEN {1} AND {2} ORDER BY LimitID", SqlText(LimitId), page + 1, page + pagesize);
            return SqlHelper.ExecuteDataset(SqlHelper.getdefaultconnection(DBName), strShow).Tables[0];

        }

        /// <summary>
        /// 获取外层树(经典树)
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // Runs the caller's sql unchanged and returns only the first result table.
            return SqlHelper.ExecuteDataset(SqlHelper.getdefaultconnection(DBName), sql).Tables[0];
        }
        /// <summary>
        /// 获取级别类型明细
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            string[] strP = new string[5];
            // sort is placed verbatim as the first WHERE condition, so it must be a complete
            // boolean expression. It is not escaped.
            strP[0] = "SELECT  count(*) FROM  WLT_Limit WHERE ";
            strP[1] = sort;
            strP[2] = @" and LimitType ='";
            strP[3] = SqlText(LimitId);
            strP[4] = "'";

            string strSql = string.Concat(strP);

            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.getdefaultconnection(DBName), strSql));

            // The placeholders are used out of order: {0} is sort, {1} and {2} are the row range
            // page+1 to page+pagesize, and {3} is the escaped LimitId. Sharing the sort and
            // LimitType filter with the count keeps count in step with the pages.
            string str = String.Format(@"SELECT * FROM(SELECT  ID, LimitType, OperateIP, OperateUser, OperateDate, LimitID, LimitValue,   LimitName  ,Remark,No=ROW_NUMBER() OVER( ORDER BY LimitID) FROM WLT_Limit WHERE {0} and LimitType ='{3}') AS T WHERE T.No BETWEEN {1} AND {2} ", sort, page + 1, page + pagesize, SqlText(LimitId));
            return SqlHelper.ExecuteDataset(SqlHelper.getdefaultconnection(DBName), str).Tables[0];

        }


        /// <summary>
        /// Sets LimitValue on rows matching LimitID, LimitType and the raw Sort condition. Returns
        /// true when at least one row changed and false when none matched.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            string sql = "update WLT_Limit set LimitValue='{0}' where LimitID='{1}' And {2} And LimitType='{3}'";
            string s = string.Format(sql, SqlText(LimitValue), SqlText(LimitId), Sort, SqlText(LimitType));
            return SqlHelper.ExecuteNonQuery(SqlHelper.getdefaultconnection(DBName), s) > 0;
        }

        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType is escaped and quoted here rather than through SqlText, so a null
            // LimitType throws NullReferenceException. For a'b, w becomes 'a''b'.
            string w = LimitType.Replace("'", "''");
            w = string.Format("{0}{1}{0}", "'",w);
            //修改标示符
            string strSql = "update WLT_Limit set LimitValue='{0}' where LimitID='{1}' and ID ={2}";
            // The quoted LimitType value is compared with the ID column, so only the row with that
            // ID and the given LimitID is updated.
            string s = string.Format(strSql, SqlText(LimitValue), SqlText(LimitId), w);
            return SqlHelper.ExecuteNonQuery(SqlHelper.getdefaultconnection(DBName), s) > 0;
        }

        /// <summary>
        /// 分页分组获取分组总分
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page,  ref int count, string DBName)
        {
            // Counts the whole WLT_PtypeGroup table, with no filter.
            string sqlcount = @"select count(*) from WLT_PtypeGroup ";
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.getdefaultconnection(DBName), sqlcount));

            // Rows are numbered by PtypeCode ascending and sliced from page+1 to page+pagesize.
            // The outer select adds no ORDER BY.
            string str = String.Format(@"SELECT * FROM (SELECT * ,No=ROW_NUMBER() OVER( ORDER BY [PtypeCode] ASC) FROM [WLT_PtypeGroup]) AS T  WHERE T.No BETWEEN {0} AND {1}", page + 1, page + pagesize);
            return SqlHelper.ExecuteDataset(SqlHelper.getdefaultconnection(DBName), str).Tables[0];

        }

        /// <summary>
        /// 明细分页查询
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page,  ref int count, string DBName)
        {
            // Count and page both filter by the escaped PtypeCode, so count covers only that
            // code's rows.
            string sqlcount = string.Format(@"select count(*) from WLT_PtypeGroupSet where PtypeCode='{0}'", SqlText(PtypeCode));
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.getdefaultconnection(DBName), sqlcount));

            // Here {2} is the code, while {0} and {1} are the row bounds. Numbering follows ID
            // ascending.
            string strSql = @"SELECT * FROM (SELECT * ,No=ROW_NUMBER() OVER( ORDER BY ID ASC) FROM WLT_PtypeGroupSet Where PtypeCode='{2}') AS T 
                              WHERE T.No BETWEEN {0} AND {1} ";

            string sql = String.Format(strSql, page + 1, page + pagesize, SqlText(PtypeCode));

            return SqlHelper.ExecuteDataset(SqlHelper.getdefaultconnection(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 检查编码重复性
        /// </summary>
        /// <param name="checkname"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            string[] strP = new string[5];
            // Matches on code OR name, so true means an existing group already uses either value.
            // False means both are free.
            strP[0] = @"SELECT  count(*) FROM WLT_PtypeGroup WHERE (PtypeCode  ='";
            strP[1] = SqlText(ptypeCode);
            strP[2] = @"' or PtypeName='";
            strP[3] = SqlText(ptypeName);
            strP[4] = @"')";

            string strSql = string.Concat(strP);
            return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.getdefaultconnection(DBName), strSql)) > 0;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal, for example it's
        /// becomes it''s. A null value returns null, which string.Concat and string.Format insert
        /// as empty, leaving ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
