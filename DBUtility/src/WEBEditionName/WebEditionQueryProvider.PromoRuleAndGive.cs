/*
 * Saves promotion selections and queries gift promotions on a database named by the caller. Every
 * statement runs through DbHelperSQL, with SQL_UseDataBaseTemplate formatted with the database
 * name as the connection argument. The save methods fill one stored template with the bill number,
 * bill type and user key after doubling single quotes. SavePromoGive first fills the discount
 * product list, then runs a paging query and a separate count. GetPromoGive turns each non-empty
 * filter argument into an AND fragment and passes the combined filter to both the page query and
 * the count query.
 */
using DBUtility;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    ///  线上many版本 设置促销
    /// </summary>
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 添加可享受类型
        /// </summary>
        /// <returns></returns>
        public bool SavePromoBtype(string billNumberID,string DBName,string billType, string TypeUseruuID)
        {
            // The affected-row count is stored but never read, so the result does not depend on
            // how many rows were written.
            string sql = string.Format(SQL_SavePromoBtype, EscapePromoSqlText(billNumberID), EscapePromoSqlText(billType), EscapePromoSqlText(TypeUseruuID));
            int count = DbHelperSQL.ExecuteSql(string.Format(SQL_UseDataBaseTemplate, DBName), sql);
            return (WB.ReturnCode.SUCCESS == WB.ReturnCode.Success);
        }

        /// <summary>
        /// 创建员工类型
        /// </summary>
        /// <returns></returns>
        public bool SavePromoEmploee(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            string sql = string.Format(SQL_SavePromoEmploee, EscapePromoSqlText(billNumberID), EscapePromoSqlText(billType), EscapePromoSqlText(TypeUseruuID));
            int count = DbHelperSQL.ExecuteSql(string.Format(SQL_UseDataBaseTemplate, DBName), sql);
            return (WB.ReturnCode.SUCCESS == WB.ReturnCode.Success);
        }

        /// <summary>
        /// 保存促销规则
        /// </summary>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            string sql = string.Format(SQL_SavePromoRule_list, EscapePromoSqlText(billNumberID), EscapePromoSqlText(billType), EscapePromoSqlText(TypeUseruuID));
            int count = DbHelperSQL.ExecuteSql(string.Format(SQL_UseDataBaseTemplate, DBName), sql);
            return (WB.ReturnCode.SUCCESS == WB.ReturnCode.Success);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>count&gt;0? true:false</returns>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // The modify template and the add template are joined into one batch that runs in one
            // call. BatchId is read from appSettings and inserted as is.
            string DataSQL = string.Format(SQL_AddCapping_Modify, EscapePromoSqlText(imie), DBConfigurationManager.appSettings["BatchId"]);
            DataSQL = DataSQL + string.Format(SQL_AddCapping_Add, EscapePromoSqlText(imie), DBConfigurationManager.appSettings["BatchId"]);

            int x = DbHelperSQL.ExecuteSql(string.Format(SQL_UseDataBaseTemplate, DbName), DataSQL);
            // True only when the batch reports more than zero affected rows.
            return x > 0 ? true : false;
        }

        #region  
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 生成可用折扣商品列表
        /// </summary>
        /// <returns></returns>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder GetBtypeStr = new StringBuilder();
            string GetCheckNumberSQL;
            //如果没有权限,则不生成数据

            GetCheckNumberSQL = Convert.ToString(DbHelperSQL.ExecuteScalar(string.Format(SQL_UseDataBaseTemplate, DBName), "SELECT 1 WHERE EXISTS(SELECT * FROM dbo.t_CheckFunction WHERE FunID=1000001004)"));

            if (string.IsNullOrWhiteSpace(GetCheckNumberSQL))
            {
                return WB.ReturnCode.SUCCESS == WB.ReturnCode.Success;
            }

            GetBtypeStr = new StringBuilder();
            // PL_ID joins BTypeID with the hash value, and BTypeID fills both CreateDC and
            // BTypeID. Rows with BTypeID '-100' or IsDelete set are excluded. Each matching
            // t_CheckFunction row for a batch adds its own copy of the joined row. Nothing here
            // removes earlier rows, so each call inserts the joined rows again.
            GetBtypeStr.Append(@"INSERT INTO dbo.t_PromoPtype_List
(PL_ID,PTypeID,CreateDC,FundsProportion,BTypeID,RuleProportion,BatchID,Price,AddDeduct,SaleItemFundsProportion)
                  SELECT 
BP.BTypeID+bh.BasicHashValue,
bh.BasicHashValue,
BP.BTypeID,
BP.FundsProportion,
BP.BTypeID,
BP.RuleProportion,
BP.BatchID,
BP.Price,
BP.AddDeduct,
BP.SaleItemFundsProportion
 FROM dbo.t_BTypeChannelRule AS BP
 INNER  JOIN dbo.t_RestaurantDC AS B ON B.ConcernCode=BP.DCBTypeCode
 INNER JOIN dbo.t_Basic_HashValue AS bh ON bh.BasicHashKey=BP.BTypeID
 INNER JOIN dbo.t_CheckFunction AS cf ON cf.BatchID=B.BatchID
  WHERE BP.BTypeID!='-100'AND bp.IsDelete=0");

            int count = DbHelperSQL.ExecuteSql(string.Format(SQL_UseDataBaseTemplate, DBName), GetBtypeStr.ToString());
            return (WB.ReturnCode.SUCCESS == WB.ReturnCode.Success);
        }

        /// <summary>
        /// 获取赠送内容，再创建赠送促销内容分页
        /// </summary>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID)
        {
            // Runs first so the list exists before the paging query reads it. Its result is
            // unused.
            bool x = CreatePromoPtype_List(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool y = SavePromoBtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            string sql = SQL_GetPromoGiveVerS;
            // Only slots 0 to 4 are set, and slots 5 and 6 stay null, which string.Format renders
            // as empty text. For example, page 0 with pagesize 20 gives bounds 1 and 20.
            object[] param1 = new object[7];
            param1[0] = page + 1;
            param1[1] = page + pagesize;
            param1[2] = EscapePromoSqlText(billNid);
            param1[3] = EscapePromoSqlText(BillType);
            param1[4] = EscapePromoSqlText(TypeUseruuID);
            string grd = string.Format(sql, param1);
            // The count is filtered by a fixed batch value plus bill type and user key. It does
            // not take billNid.
            count = Convert.ToInt32(DbHelperSQL.ExecuteScalar(string.Format(SQL_UseDataBaseTemplate, DBName), string.Format(@"SELECT COUNT(*) FROM t_CheckUseFunctions WHERE BatchID='28b0fe2e-04b8-4b52-8bb0-ae7e0ef223ed' and billtype='{0}' and TypeUseruuID='{1}'", EscapePromoSqlText(BillType), EscapePromoSqlText(TypeUseruuID))));
            return DbHelperSQL.Query(string.Format(SQL_UseDataBaseTemplate, DBName), grd).Tables[0];
        }

        /// <summary>
        /// 获取赠送促销
        /// </summary>
        /// <param name="ptypeId">条件：折扣</param>
        /// <returns></returns>
        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string saleitemid, string promoName, int pageSize, int page, ref int counts, string DBName)
        {
            string sqlQuery = string.Empty;
            // Each non-empty argument adds one AND fragment, and nothing is added for null or
            // empty values. The template's WHERE clause must be complete on its own for these
            // fragments to append to.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.PTypeId='{0}'", ptypeId.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // The LD dates keep promotions whose StartDate and EndDate fall inside the given
                // range.
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.StartDate>='{0}'", strDateLD.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.EndDate<='{0}'", endDateLD.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                // The CX times use reversed comparisons: StartTime <= start and EndTime >= end
                // keep promotions whose time window covers the given span.
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.StartTime<='{0}'", strDateCX.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.EndTime>='{0}'", endDateCX.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(saleitemid))
            {
                sqlQuery = string.Concat(sqlQuery, string.Format(@"and G.GiftID='{0}'", saleitemid.Replace("'", "''")));
            }
            if (!string.IsNullOrEmpty(promoName))
            {
                // The name is trimmed and wrapped in wildcards, so any % or _ typed by the user
                // also acts as a LIKE wildcard.
                sqlQuery = string.Concat(sqlQuery, string.Format(@"AND G.GiftName LIKE '%'+rtrim(ltrim('{0}'))+'%'", promoName.Replace("'", "''")));
            }

            // Page and pageSize are passed to the template as given, with no adjustment. The count
            // template receives only the filter.
            string sql = string.Format(SQL_GetPromoGiveVerByQuery, sqlQuery, page, pageSize);
            string sql2 = string.Format(SQL_GetPromoGiveScoreVerByQuery, sqlQuery);
            // The cast requires the scalar to be a boxed int. A null or another numeric type
            // throws.
            counts = (int)DbHelperSQL.ExecuteScalar(string.Format(SQL_UseDataBaseTemplate, DBName), sql2);
            return DbHelperSQL.Query(string.Format(SQL_UseDataBaseTemplate, DBName), sql).Tables[0];
        }

        private static string EscapePromoSqlText(string value)
        {
            // A null passes through as null, which string.Format then writes as empty text. Each
            // single quote is doubled so the value stays inside a quoted SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
