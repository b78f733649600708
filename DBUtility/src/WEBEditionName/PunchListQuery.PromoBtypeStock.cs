/*
 * Sets up and reads promotion data in the database named by DBName. Each Create method checks
 * sysobjects for its table and issues CREATE TABLE only when the table is missing. GetPromoBtype
 * and GetPromoStock run that check first, add rows when a btypeid is given, and then count and
 * page ATO_BillBtype rows for one bill, bill type and user, split by local type 'PM' or 'PL'.
 * Every paged query numbers rows with ROW_NUMBER and keeps rows page+1 through page+pageSize, so
 * page is a row offset: page 20 with pageSize 10 returns rows 21 to 30.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// WEB版
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
         

        #region 表现促销



        public bool CreatePromoBtype(string DBName)
        {
            // Runs on every call, before the table check, so ATO_BillBtype gets bi_PromoBtName
            // even when ATO_PromoBtype already exists; the syscolumns guard makes repeat calls
            // change nothing.
            int p = SqlHelper.ExecuteSql(SqlHelper.CreateConn(DBName), "if not exists (select * from syscolumns where id = object_id('ATO_BillBtype') and name = 'bi_PromoBtName') Alter Table ATO_BillBtype ADD [bi_PromoBtName] [nvarchar](1000) NULL");
            StringBuilder sb = new StringBuilder();
            string i = string.Empty;
            // object_id yields at most one match, so the count is "1" when the table exists and
            // "0" when it does not.
            string DS = "select count(*) from sysobjects where id = object_id('ATO_PromoBtype')";
            i = SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), DS).ToString();
            if (i == "1")
            {
                return true;
            }
            sb = new StringBuilder();
            // Append returns the same builder, so every fragment collects in sb in order and the
            // column list closes with the parenthesis after bpt_Depict.
            StringBuilder SC = sb.Append("CREATE TABLE [dbo].[ATO_PromoBtype](");
            StringBuilder ID = sb.Append("[bpt_ID] [int] IDENTITY(1,1) NOT NULL,");
            StringBuilder FD = sb.Append("[bpt_BtypeID][int] NULL,");
            StringBuilder GD = sb.Append("[bpt_PromoID][int] NULL,");
            StringBuilder A = sb.Append("[bpt_Qty][decimal](15, 4) NULL,");
            StringBuilder B = sb.Append("[bpt_QtyTotal][decimal](15, 4) NULL,");
            StringBuilder C = sb.Append("[bpt_Amount][decimal](15, 4) NULL,");
            StringBuilder D = sb.Append("[bpt_AmountTotal][decimal](15, 4) NULL,");
            StringBuilder CM = sb.Append("[bpt_billNID][int] NULL,");
            StringBuilder E = sb.Append("[bpt_Depict][nvarchar](500) NULL ) ");
            // Returns true on both paths; the row count from ExecuteSql does not affect the
            // result.
            int t = SqlHelper.ExecuteSql(SqlHelper.CreateConn(DBName), sb.ToString());
            return true;
        }
        public override DataTable GetPromoRule(string ptypeId, string btypeid, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty argument adds one condition and one named parameter, so the WHERE
            // text and the parameter dictionary stay in step; an empty or null argument adds
            // neither.
            string sqlWhere = string.Empty;
            Dictionary<string, object> parms = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(ptypeId))
            {
                sqlWhere += " and  PM_PromotionType = @ptypeId";
                parms.Add("@ptypeId", ptypeId);
            }

            if (!string.IsNullOrEmpty(strDateLD))
            {
                sqlWhere += " and  PM_StartDate >= @strDateLD";
                parms.Add("@strDateLD", strDateLD);
            }

            if (!string.IsNullOrEmpty(endDateLD))
            {
                // The start bound is inclusive and the end bound exclusive, so two adjacent ranges
                // never both match one start date.
                sqlWhere += " and  PM_StartDate < @endDateLD";
                parms.Add("@endDateLD", endDateLD);
            }

            if (!string.IsNullOrEmpty(strDateCX))
            {
                sqlWhere += " and PM_Date >= @strDateCX";
                parms.Add("@strDateCX", strDateCX);
            }

            if (!string.IsNullOrEmpty(endDateCX))
            {
                sqlWhere += " and PM_Date < @endDateCX";
                parms.Add("@endDateCX", endDateCX);
            }

            if (!string.IsNullOrEmpty(name))
            {
                sqlWhere += " and  PM_Name like @name";
                // Wrapping the name in % makes this a contains match: "spring" also finds "Big
                // spring sale".
                parms.Add("@name", "%" + name + "%");
            }

            // Rows are ordered by PM_CreateDate before numbering, so the same filter and offset
            // give the same window while no rows are added.
            string selectSQL = String.Format(@"select * FROM
               (SELECT  ROW_NUMBER() OVER(ORDER BY [PM_CreateDate] asc) AS RowNumber ,* From [ATO_Promotion] WHERE 1=1  {0} ) Tem
               WHERE RowNumber BETWEEN {1} and {2}", sqlWhere, page + 1, page + pageSize);

            String selectSQLCount = string.Format("SELECT COUNT(*) FROM [ATO_Promotion] WHERE 1=1 {0}", sqlWhere);

            // A new SqlParameter array is built for each command because one SqlParameter can
            // belong to only one SqlParameterCollection; reusing the array would throw on the
            // second command.
            counts = StringEx.ToInt(SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), selectSQLCount, parms.Select(p => new SqlParameter(p.Key, p.Value)).ToArray()));
            return SqlHelper.ExecSqlDt(SqlHelper.CreateConn(DBName), selectSQL, parms.Select(p => new SqlParameter(p.Key, p.Value)).ToArray());

        }
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // type is placed into the query as the condition text itself; the result is limited to
            // 'PM' and 'PL' rows, newest bi_ID first.
            string selectSQL = String.Format(@"select ATO_BillBtype.* FROM ATO_BillBtype where {0} and (bi_LocalType = 'PM' or bi_LocalType = 'PL') order by ATO_BillBtype.bi_ID desc", type);
            return SqlHelper.ExecSqlDt(SqlHelper.CreateConn(DBName), selectSQL);
        }
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // Makes sure ATO_PromoBtype and the bi_PromoBtName column exist before any rows are
            // added or read.
            bool istrua = CreatePromoBtype(DBName);

            // With an empty or null btypeid nothing is added and only the existing rows are
            // listed.
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool istrua1 = AddPromoBtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string selectSQL = String.Format(@"select * FROM
               (SELECT  ROW_NUMBER() OVER(ORDER BY [bi_BtName] asc) AS RowNumber ,* From [ATO_BillBtype] WHERE [bi_LocalType]=@bi_LocalType and [bi_BillNid]=@bi_BillNid and bi_BillType= @bi_BillType and bi_TypeUseruuID=@bi_TypeUseruuID) Tem
               WHERE RowNumber BETWEEN {0} and {1}", page + 1, page + pagesize);

            // The count writes 'PM' as a literal while the page query passes it as @bi_LocalType;
            // both select the same rows, so count matches the pages.
            String selectSQLCount = string.Format(@"SELECT COUNT(*) FROM [ATO_BillBtype] WHERE bi_LocalType='PM' and [bi_BillNid]=@bi_BillNid and bi_BillType=@bi_BillType and bi_TypeUseruuID=@bi_TypeUseruuID");

            // Only three parameters are needed here because the count has no @bi_LocalType.
            count = StringEx.ToInt(SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), selectSQLCount, new SqlParameter("@bi_BillNid", billNid), new SqlParameter("@bi_BillType", BillType), new SqlParameter("@bi_TypeUseruuID", TypeUseruuID)));
            return SqlHelper.ExecSqlDt(SqlHelper.CreateConn(DBName), selectSQL, new SqlParameter("@bi_LocalType", "PM"), new SqlParameter("@bi_BillNid", billNid), new SqlParameter("@bi_BillType", BillType), new SqlParameter("@bi_TypeUseruuID", TypeUseruuID));
        }
        #endregion
        #region 促销赠品

        /// <summary>
        /// Builds the same columns as ATO_PromoBtype except bpt_billNID, and does not touch
        /// ATO_BillBtype.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {

            StringBuilder sb = new StringBuilder();
            string i = string.Empty;
            string DS = "select count(*) from sysobjects where id = object_id('ATO_PromoStock')";
            i = SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), DS).ToString();
            if (i == "1")
            {
                return true;
            }
            sb = new StringBuilder();
            StringBuilder DB = sb.Append("CREATE TABLE [dbo].[ATO_PromoStock](");
            StringBuilder DS1 = sb.Append("[bpt_ID] [int] IDENTITY(1,1) NOT NULL,");
            StringBuilder FS = sb.Append("[bpt_BtypeID][int] NULL,");
            StringBuilder IL = sb.Append("[bpt_PromoID][int] NULL,");
            StringBuilder FZV = sb.Append("[bpt_Qty][decimal](15, 4) NULL,");
            StringBuilder PR = sb.Append("[bpt_QtyTotal][decimal](15, 4) NULL,");
            StringBuilder QK = sb.Append("[bpt_Amount][decimal](15, 4) NULL,");
            StringBuilder RG = sb.Append("[bpt_AmountTotal][decimal](15, 4) NULL,");
            StringBuilder ZT = sb.Append("[bpt_Depict][nvarchar](500) NULL ) ");
            int j = SqlHelper.ExecuteSql(SqlHelper.CreateConn(DBName), sb.ToString());
            return true;
        }
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // The table created is ATO_PromoStock, but the rows counted and returned below come
            // from ATO_BillBtype with local type 'PL'.
            bool istrua = CreatPromoStock(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                bool istrua1 = AddPromoStock(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string selectSQL = String.Format(@"select * FROM
               (SELECT  ROW_NUMBER() OVER(ORDER BY [bi_BtName] asc) AS RowNumber ,* From [ATO_BillBtype] WHERE  [bi_LocalType]=@bi_LocalType and [bi_BillNid]=@bi_BillNid and bi_BillType= @bi_BillType and bi_TypeUseruuID=@bi_TypeUseruuID) Tem
               WHERE RowNumber BETWEEN {0} and {1}", page + 1, page + pagesize);

            // Uses the literal 'PL' to match the @bi_LocalType value passed to the page query,
            // keeping count and pages consistent.
            String selectSQLCount = string.Format(@"SELECT COUNT(*) FROM [ATO_BillBtype] WHERE bi_LocalType='PL' and [bi_BillNid]=@bi_BillNid and bi_BillType=@bi_BillType and bi_TypeUseruuID=@bi_TypeUseruuID");

            count = StringEx.ToInt(SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), selectSQLCount, new SqlParameter("@bi_BillNid", billNid), new SqlParameter("@bi_BillType", BillType), new SqlParameter("@bi_TypeUseruuID", TypeUseruuID)));
            return SqlHelper.ExecSqlDt(SqlHelper.CreateConn(DBName), selectSQL, new SqlParameter("@bi_LocalType", "PL"), new SqlParameter("@bi_BillNid", billNid), new SqlParameter("@bi_BillType", BillType), new SqlParameter("@bi_TypeUseruuID", TypeUseruuID));
        }
        #endregion

        /// <summary>
        /// Besides the shared quantity and amount columns, this table stores bill number, bill
        /// type, user UUID, price type, discount and ratio; discount and ratio keep two decimals
        /// where the other decimals keep four.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string i = string.Empty;
            string DS = "select count(*) from sysobjects where id = object_id('ATO_PromoPtype')";
            i = SqlHelper.GetSingle(SqlHelper.CreateConn(DBName), DS).ToString();
            if (i == "1")
            {
                return true;
            }
            sb = new StringBuilder();
            StringBuilder SC = sb.Append("CREATE TABLE [dbo].[ATO_PromoPtype](");
            StringBuilder ID = sb.Append("[bpt_ID] [int] IDENTITY(1,1) NOT NULL,");
            StringBuilder FD = sb.Append("[bpt_BtypeID][int] NULL,");
            StringBuilder GD = sb.Append("[bpt_PromoID][int] NULL,");
            StringBuilder A = sb.Append("[bpt_Qty][decimal](15, 4) NULL,");
            StringBuilder B = sb.Append("[bpt_QtyTotal][decimal](15, 4) NULL,");
            StringBuilder GE = sb.Append("[bpt_billNID][int] NULL,");
            StringBuilder CM = sb.Append("[bpt_BillType][nvarchar](10) NULL,");
            StringBuilder CS = sb.Append("[bpt_TypeUserUUID][nvarchar](36) NULL,");
            StringBuilder ZK = sb.Append("[bpt_Pricetype] [int] NULL,");
            StringBuilder BYP = sb.Append("[bpt_disc] [decimal](15, 2) NULL,");
            StringBuilder JJF = sb.Append("[bpt_ratio] [decimal](15, 2) NULL,");
            StringBuilder C = sb.Append("[bpt_Amount][decimal](15, 4) NULL,");
            StringBuilder D = sb.Append("[bpt_AmountTotal][decimal](15, 4) NULL,");
            StringBuilder E = sb.Append("[bpt_Depict][nvarchar](500) NULL ) ");
            // As in the other Create methods, true is returned whether the table was created here
            // or already existed.
            int j = SqlHelper.ExecuteSql(SqlHelper.CreateConn(DBName), sb.ToString());
            return true;
        }
    }
}
