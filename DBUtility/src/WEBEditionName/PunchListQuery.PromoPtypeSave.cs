/*
 * Builds and runs SQL for the promotion work tables of a bill in the database picked by DBName. It
 * creates those tables, fills them from a bill, pages through their rows and saves promoted goods,
 * stock and customer rows. The paging methods first make sure their table exists, then may insert
 * rows for the bill, then format a paged query and a count query from SQL templates held elsewhere
 * in the class. Each statement runs on the connection that DBCenterFun.GetConnectionOfBookNumber
 * returns for DBName. Most string arguments pass through EscapeSqlLiteral before being formatted
 * into the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    //经销
    /// </summary> 
    public partial class PunchListQuery : BaseWEBEditionName
    {
        ///<summary> 
        ///获取价格政策商品满赠_指定商品
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // Runs first so that the table the paged query reads exists before any insert or
            // select touches it.
            CreatePromoPtype(DBName);

            // Only a btypeid of exactly 38 characters causes rows for this bill to be inserted.
            // Any other length, including empty, goes straight to querying the rows already there.
            // A null btypeid throws here.
            if (btypeid.Length == 38)
            {
                InsertIntoPromoCenter(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }

            // page is a zero-based row offset, not a page number. For example, page 20 with
            // pagesize 10 passes the bounds "21" and "30", which selects rows 21 through 30.
            string sql = SingPageSql(Sql_PromoPtype, (page + 1).ToString(), (page + pagesize).ToString(), billNid, BillType, TypeUseruuID);
            string CountSql = string.Format(Sql_PromoPtype1_count, EscapeSqlLiteral(billNid), EscapeSqlLiteral(BillType), EscapeSqlLiteral(TypeUseruuID));
            // The total runs as a separate query with the same bill, bill type and user filters,
            // and is handed back through the ref parameter. If GetSingle returns null,
            // Convert.ToInt32 gives 0.
            count = Convert.ToInt32(CommonDBHelper.GetSingle(DBCenterFun.GetConnectionOfBookNumber(DBName), CountSql));
            return CommonDBHelper.ExecuteTable(DBCenterFun.GetConnectionOfBookNumber(DBName), sql);
        }

        ///<summary>  
        /// 创建中间表
        /// </summary>
        /// <returns></returns> 
        public bool CreatePromoEtype(string DBName)
        {
            //判断数据库是否有指定的表已存在CountPromoPtype
            var sqltable = new StringBuilder();
            // CreatePromoTable1 runs as a scalar query, and its result, after
            // StrHandle.StrRepalceName, decides which branch runs below.
            string Sql_PromoP1 = CreatePromoTable1;
            string Sql_PromoPC_create = CreatePromoTable2;
            Sql_PromoP1 = StrHandle.StrRepalceName(CommonDBHelper.GetSingle(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql_PromoP1));
            // If the result names either table, only CreatePromoTable2 runs. Otherwise
            // CreatePromoTable2 is sent again together with the rebuild batch below.
            if (Sql_PromoP1 == "PromoPtype1" || Sql_PromoP1 == "PromoPtype1_YX")
            {
                // Any nonzero count from ExecteNonQuery gives true, including a negative one.
                return CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql_PromoPC_create) != 0;
            }
            else
            {
                sqltable = new StringBuilder(Sql_PromoPC_create);
                sqltable = sqltable.Append("if exists(select id from tempdb.dbo.sysobjects where name='PromoPtype_smy') DROP table PromoPtype_smy");
                sqltable = sqltable.Append("\r\nif exists(select id from tempdb.dbo.sysobjects where name='PromoPtype1_YX') DROP table PromoPtype1_YX");
                // PromoPtype1 is copied into PromoPtype1_YX, the original is dropped and the copy
                // is renamed back, so PromoPtype1 keeps its rows under the same name.
                sqltable = sqltable.Append("\r\nSelect * Into PromoPtype1_YX From PromoPtype1");
                sqltable = sqltable.Append("\r\nDROP table PromoPtype1");
                sqltable = sqltable.Append("\r\nEXEC sp_rename  PromoPtype1_YX,PromoPtype1");
                // The WHERE 1<>1 condition matches nothing, so PromoPtype_smy is created with the
                // selected column shape but no rows.
                sqltable = sqltable.Append("\r\nSelect ptypeid,btypeid,sum(WhAmount) as WhAmount, sum(SubAmount) as SubAmount into PromoPtype_smy from Promoptype1 Where 1<>1");
                sqltable = sqltable.Append("\r\nALTER TABLE PromoPtype1 Add ptypeid char(38),btypeid char(38),BillID  char(38),BillType int default 1101,BarCode varchar(30),BatchNo varchar(100),ProduceDate datetime");
                // ptypeid is the primary key of the summary table, so it can hold at most one row
                // per product.
                sqltable = sqltable.Append("\r\nALTER TABLE Promoptype_smy Add ptypeid char(38) PRIMARY KEY,btypeid char(38),WhAmount int,SubAmount int");
                int WS = CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), sqltable.ToString());
                return WS != 0;
            }
        }


        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // Works the same way as GetPromoPtype, but with the Etype table, InsertIntoEmpProm and
            // the Etype SQL templates.
            CreatePromoEtype(DBName);

            if (btypeid.Length == 38)
            {
                InsertIntoEmpProm(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }


            string sql = SingPageSql(Sql_PromoEtype, (page + 1).ToString(), (page + pagesize).ToString(), billNid, BillType, TypeUseruuID);
            string CountSql = string.Format(Sql_PromoEtype_count, EscapeSqlLiteral(billNid), BillType, EscapeSqlLiteral(TypeUseruuID));
            count = Convert.ToInt32(CommonDBHelper.GetSingle(DBCenterFun.GetConnectionOfBookNumber(DBName), CountSql));
            return CommonDBHelper.ExecuteTable(DBCenterFun.GetConnectionOfBookNumber(DBName), sql);
        }
        ///<summary>
        ///查询数据到临时表
        /// </summary>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            // All five work tables are created before the insert, so every formatted statement
            // below has its target table in place.
            CreatePromoPtype(DBName);
            CreatePromoStock(DBName);
            CreatePromoEtype(DBName);
            CreatePromoBtype(DBName);
            CreatePromoEmpType(DBName);
            // Both values are escaped once here and then reused by every template below.
            billNumberID = EscapeSqlLiteral(billNumberID);
            TypeUseruuID = EscapeSqlLiteral(TypeUseruuID);


            // The templates are joined into one batch and sent in a single call. Each takes bill,
            // user, a "yyyy-MM-dd HH:mm:ss" timestamp and bill type, in that order. DateTime.Now
            // is read separately for each template, so the timestamps can differ.
            string sql = string.Format(InsertPromoPC, billNumberID, TypeUseruuID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType);
            sql += string.Format(InsertPromoPC1, billNumberID, TypeUseruuID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType);
            sql += string.Format(InsertPromoPC1c1, billNumberID, TypeUseruuID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType);
            sql += string.Format(InsertPromoPC1u1, billNumberID, TypeUseruuID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType);
            // Only the bill type "SalBalance" adds a fifth statement to the batch.
            if (billType == "SalBalance")
            {
                sql += string.Format(YzYInsertPromoPC, billNumberID, TypeUseruuID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType); 
            }

            return CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), sql) > 0;
        }
        #region 促销专区
        /// <summary>
        /// 保存促销商品
        /// </summary>
        /// <param name="billNumberId">单据id</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            // Runs as a scalar query, and a first value above 0 means true. The placeholder order
            // here is bill, bill type, user, unlike the save methods below.
            string Sql = string.Format(InserPromoPCTypeNew, EscapeSqlLiteral(billNumberId), billType, TypeUseruuID);
            return Convert.ToInt32(CommonDBHelper.GetSingle(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql)) > 0;
        }
        /// <summary>
        /// 保存满赠商品
        /// </summary>
        /// <param name="billNumberId">单据id</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public int SavePromoPtype(string billNumberId, string DBName, string billType, string TypeuseruuID)
        {
            // The placeholder order is bill, timestamp, bill type, user. The raw affected-row
            // count is returned, while the two methods below reduce theirs to a bool.
            string Sql = string.Format(Insert_PromoPtype, EscapeSqlLiteral(billNumberId), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType,EscapeSqlLiteral(TypeuseruuID));
            int WS = CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql);
            return WS;
        }
        /// <summary>
        /// 保存满赠商品
        /// </summary>
        /// <param name="billNumberId">单据id</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoStock(string billNumberId, string DBName, string billType, string TypeuseruuID)
        {
            string Sql = string.Format(Insert_SavePromoStock, EscapeSqlLiteral(billNumberId), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType, EscapeSqlLiteral(TypeuseruuID));
            int WS = CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql);
            // Any nonzero count, including a negative one, is true.
            return WS!=0;
        }

        /// <summary>
        /// 保存满赠
        /// </summary>
        /// <param name="billNumberID">单据id</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoBtype(string billNumberID, string DBName, string billType, string TypeuseruuID)
        {
            string Sql = string.Format(Insert_SavePromoBtype, EscapeSqlLiteral(billNumberID), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), billType, EscapeSqlLiteral(TypeuseruuID));
            int WS = CommonDBHelper.ExecteNonQuery(DBCenterFun.GetConnectionOfBookNumber(DBName), Sql);
            // Any nonzero count, including a negative one, is true.
            return WS!=0;
        }
        #endregion
    }

}
