/*
 * Reads style, production and stock-schema lists from SQL Server tables and views, each through a
 * helper returned by DataBase.GetDataBase for the given database name. The paged methods count
 * matching rows with one query, then fetch a page with a second query. That second query takes TOP
 * n rows whose id is not among the TOP k ids under the same filter and order, so k acts as a row
 * offset. Search values are bound as SqlParameter objects, while page sizes, offsets and one
 * caller-supplied where fragment are concatenated into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region Overrides of BaseWEBEditionName


        /// <summary>
        /// 取款式档案列表
        /// </summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            // StrWhere holds the filter shared by the count query, the page query and its
            // subquery.
            string StrWhere = "";
            // An empty Style is sent as '' so the (@StyleNumber='' or ...) clause matches every
            // style. TaoBao is trimmed and wrapped in % for a contains match, and is bound under
            // two names for the two LIKE comparisons.
            SqlParameter[] parameters = { new SqlParameter("@StyleNumber", !string.IsNullOrEmpty(model.Style)?model.Style :""), //搜索关键字
                                        new SqlParameter("@taobao1", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":""),
                                        new SqlParameter("@taobao2", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":"") };
            StrWhere += " and (@StyleNumber='' or m.StyleNumber=@StyleNumber)";
            if (!string.IsNullOrEmpty(model.TaoBao))
            {
                // Replaces StrWhere rather than appending to it, repeating the style clause and
                // adding the TaoBao/StyleNo match. When TaoBao is empty, the two like parameters
                // are still sent but not referenced.
                StrWhere = " and (@StyleNumber='' or m.StyleNumber=@StyleNumber) and (m.TaoBao like @taobao1 or m.StyleNo like @taobao2)";
            }

            // count is the number of matching StyleNumberID rows returned.
            count = new DataBase().GetDataBase(DBName).Query("SELECT m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere, parameters).Tables[0].Rows.Count;

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            // With PageSize 10 and StartIndex 20, the 20 newest ids by UploadTime are excluded and
            // the next 10 are returned (rows 21 to 30). With StartIndex 0, TOP 0 excludes nothing,
            // which gives the first page.
            string StrSql = "SELECT TOP " + model.PageSize + " m.* FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " AND m.StyleNumberID NOT IN (SELECT TOP " + model.StartIndex + " m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " ORDER BY m.UploadTime DESC) ORDER BY m.UploadTime DESC";
            return dbSql.Query(StrSql, parameters).Tables[0];
        }

        /// <summary>
        /// 品牌款列表
        /// </summary>
        public override DataTable GetBelratorPtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            string StrWhere = "";
            SqlParameter[] parameters = { new SqlParameter("@StyleNumber", !string.IsNullOrEmpty(model.Style)?model.Style :""), //搜索关键字
                                        new SqlParameter("@taobao1", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":""),
                                        new SqlParameter("@taobao2", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":"") };
            // Same filter as the style list, further limited to StyleNumberIDs that have
            // BoutiqueType 2 in BtypeproduceUnionTable.
            StrWhere += " and (@StyleNumber='' or m.StyleNumber=@StyleNumber) and m.StyleNumberID in (select StyleNumberID from BtypeproduceUnionTable where BoutiqueType=2)";
            if (!string.IsNullOrEmpty(model.TaoBao))
            {
                StrWhere = " and (@StyleNumber='' or m.StyleNumber=@StyleNumber) and m.StyleNumberID in (select StyleNumberID from BtypeproduceUnionTable where BoutiqueType=2) and (m.TaoBao like @taobao1 or m.StyleNo like @taobao2)";
            }

            count = new DataBase().GetDataBase(DBName).Query("SELECT m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere, parameters).Tables[0].Rows.Count;

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            string StrSql = "SELECT TOP " + model.PageSize + " m.* FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " AND m.StyleNumberID NOT IN (SELECT TOP " + model.StartIndex + " m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " ORDER BY m.UploadTime DESC) ORDER BY m.UploadTime DESC";
            return dbSql.Query(StrSql, parameters).Tables[0];
        }

        /// <summary>
        /// 引入促销政策档期
        /// </summary>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="btypeids">档案ID</param>
        /// <param name="LoginId">登陆人</param>
        /// <param name="DBName">数据库名称</param>
        public override bool ImportCMPeriodPromotionData(string staDate, string endDate, string btypeids, string LoginId, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 取库存表
        /// </summary>
        public override DataTable GetDepartmentSelect(string DBName)
        {
            DbHelperSQL dst = new DataBase().GetDataBase(DBName);
            // Returns only schemas whose State is 1.
            return dst.Query(@"select NumberID,Name from Sheet_AllotSchema where [State]=1 ").Tables[0];
        }

        /// <summary>
        /// 精品款查询
        /// </summary>
        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            // where is inserted verbatim after [IsTaoBao] = 0, so callers pass either an empty
            // string or a fragment that starts with AND. Results are sorted by SaleCounts, then
            // Atime, both descending.
            string StrSql = string.Format(@"SELECT [StyleNo], [ColorNo], [Field1] AS TaoBao, ImportDate FROM StyleNumberImage WHERE [IsTaoBao] = 0 {0} ORDER BY [SaleCounts] desc,[Atime] DESC", where);

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            return dbSql.Query(StrSql).Tables[0];
        }

        /// <summary>
        /// 工作台未编购物明细数据
        /// </summary>
        public override DataTable GetBelratorWorkBenchUnfinishedBody(WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string _StrWhere = "";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Each filter adds its clause and its parameter only when its field is set; the
            // StyleState value is compared with MicroFactoryID.
            if (!string.IsNullOrEmpty(wufb.StyleState))
            {
                _StrWhere += " and m.MicroFactoryID=@stylestate";
                parameters.Add(new SqlParameter("@stylestate", wufb.StyleState));
            }
            if (!string.IsNullOrEmpty(wufb.Plate))
            {
                _StrWhere += " and m.BanFangNo=@plate";
                parameters.Add(new SqlParameter("@plate", wufb.Plate));
            }
            if (!string.IsNullOrEmpty(wufb.SEls))
            {
                _StrWhere += " and m.SELSNO=@selsno";
                parameters.Add(new SqlParameter("@selsno", wufb.SEls));
            }
            if (!string.IsNullOrEmpty(wufb.StyleNumber))
            {
                _StrWhere += " and m.StyleNo=@stylenumber";
                parameters.Add(new SqlParameter("@stylenumber", wufb.StyleNumber));
            }

            // Every row counted, and every row listed, must have StyleState 1.
            count = new DataBase().GetDataBase(DBName).Query("SELECT m.BProduceTypeDetailID FROM BTypeProduceDetailTable AS m WHERE m.StyleState=1" + _StrWhere, parameters.ToArray()).Tables[0].Rows.Count;

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            // page is the number of rows skipped by SalesRank descending; pageSize 15 with page 30
            // returns rows 31 to 45. _StrWhere appears in both the subquery and the outer query,
            // so each parameter name is used twice in one statement but bound once.
            string StrSql = "SELECT TOP " + pageSize + " m.* FROM BTypeProduceDetailTable AS m WHERE m.BProduceTypeDetailID NOT IN (SELECT TOP " + page
                + " m.BProduceTypeDetailID FROM BTypeProduceDetailTable AS m WHERE m.StyleState=1" + _StrWhere
                + " ORDER BY m.SalesRank DESC) AND m.StyleState=1" + _StrWhere + " ORDER BY m.SalesRank DESC";
            return dbSql.Query(StrSql, parameters.ToArray()).Tables[0];
        }
        #endregion
    }
}
