/*
 * Serves the salesman screens: a paged list of buyer shops for salesmen, a paged list of lines
 * under one buyer, the shop types under a line, and deleting a line picked by its position. Each
 * method starts a WebResResult with Tag set to the query-error state and switches it to success
 * only after its queries finish. The result is passed back through GetReturnString. The two paged
 * lists first run a count query and then a ROW_NUMBER page query built from the same filter text,
 * so RecordCount matches the filtered total.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Mvc;
using BLL;
using DBUtility;
using Model;
using static Model.Web_Query;
using WLT.HashObject;
using RALMEVEL.HashObject;

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        /// <summary>
        /// 查询所姓业务员信息列表
        /// </summary>
        /// <param name="data">页码,页大小</param>
        /// <returns>所有业务员信息</returns>
        public string GetSalesmanInfoList(GetSalesmanListModel data)
        {
            var wr = new WebResResult();
            // If an exception is caught, Tag keeps the error state and the exception message is
            // added to the result alongside a fixed error text.
            wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.查询出错);

            DataTable dt = new DataTable();
            string strSql = string.Empty;
            string strPageSql = string.Empty;
            string strSqlWhere = string.Empty;
            int RecordCount = 0;
            try
            {
                #region 查询

                // The name filter is added only when BuyerFullName has text. The parameter is
                // still always supplied, wrapped in % so it matches anywhere inside CompanyName.
                if (!string.IsNullOrEmpty(data.BuyerFullName))
                {
                    strSqlWhere = strSqlWhere + " AND BuyerShop.CompanyName like @BuyerFullName ";
                }
                var param = new
                {
                    DepartmentId = this.GetDepartmentId(),
                    BuyerFullName = "%" + data.BuyerFullName + "%"
                };

                using (DbContext conn = new DbContext(ConfigHelper.ConnectionString, this.GetUserId()))
                {
                    // A shop of type "MainShop" sees every row. Any other shop type is limited to
                    // its own DepartmentId in both the count and the page query.
                    if (string.Equals(this.GetShopType(), "MainShop"))
                    {
                        strSql = "SELECT COUNT(1) AS RecordCount FROM BuyerSalesmanShopV1 AS BuyerShop WHERE 1=1 " + strSqlWhere;
                        // The page is the TOP PageSize rows whose Row number is above PageSize ×
                        // (startPageIndex − 1), ordered by ShopCode. For example, startPageIndex 3
                        // with PageSize 20 returns Row 41 to 60.
                        strPageSql = string.Format(@"SELECT TOP {0} BuyerSalesmanShop.*
                        FROM    (SELECT ROW_NUMBER() OVER ( ORDER BY ShopCode ) AS Row ,*
                        FROM BuyerSalesmanShopV1 AS BuyerShop
                        WHERE   1=1 {2}) AS BuyerSalesmanShop
                        WHERE   Row >{1}", data.PageSize, data.PageSize * (data.startPageIndex - 1), strSqlWhere);
                    }
                    else
                    {
                        strSql = "SELECT COUNT(1) AS RecordCount FROM BuyerSalesmanShopV1 AS BuyerShop WHERE BuyerShop.DepartmentId=@DepartmentId " + strSqlWhere;
                        strPageSql = string.Format(@"SELECT TOP {0} BuyerSalesmanShop.*
            FROM    (SELECT ROW_NUMBER() OVER ( ORDER BY ShopCode ) AS Row ,*
            FROM BuyerSalesmanShopV1 AS BuyerShop
            WHERE   BuyerShop.DepartmentId=@DepartmentId {2}) AS BuyerSalesmanShop
            WHERE   Row >{1}", data.PageSize, data.PageSize * (data.startPageIndex - 1), strSqlWhere);
                    }

                    // RecordCount is read by column name from the count query. The page query then
                    // runs on the same DbContext.
                    IHashObject hashObject = conn.QueryHashObject(strSql, param, null, null, CommandType.Text, true);
                    RecordCount = hashObject.GetValue<int>("RecordCount");
                    conn.RollBack();
                    dt = conn.QueryDataTable(strPageSql, param, null, null, CommandType.Text);
                }

                #endregion

                wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.成功);
                wr.RecordCount = RecordCount;
                wr.AddMsg(dt);
                return GetReturnString(wr);
            }
            catch (Exception s)
            {
                wr.AddError(s.Message);
                wr.AddMsg("查询出错");
                return GetReturnString(wr);
            }
        }

        /// <summary>
        /// 查询业务员对应的线路信息列表
        /// </summary>
        /// <param name="data">页码,页大小,业务员编号</param>
        /// <returns>所有业务员对线路信息</returns>
        public string GetLineBySalesmanList(GetLineListModel data)
        {
            var wr = new WebResResult();
            wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.查询出错);

            DataTable dt = new DataTable();
            int RecordCount = 0;
            StringBuilder strSqlWhere = new StringBuilder();
            StringBuilder strSql = new StringBuilder();
            try
            {
                #region 查询

                // Without a BuyerRowId no query runs. The method still reports success, with an
                // empty table and RecordCount 0.
                if (CommFunc.IsNullOrEmpty(data.BuyerRowId) == false)
                {
                    if (!string.IsNullOrEmpty(data.LineName))
                    {
                        strSqlWhere.Append(" AND BuyerLine.Name like @LineName ");
                    }

                    // The buyer filter is always appended. The count and the page therefore both
                    // cover one buyer only, optionally narrowed by a LineName match anywhere in
                    // Name.
                    strSqlWhere.Append(" AND BuyerLine.BuyerRowId=@BuyerRowId ");
                    var param = new
                    {
                        BuyerRowId = data.BuyerRowId,
                        LineName = "%" + data.LineName + "%"
                    };
                    string strCountSql = "SELECT COUNT(1) AS RecordCount FROM BuyerLine WHERE 1=1 " + strSqlWhere;
                    // The placeholders are ordered differently here: {0} is the filter, {1} is
                    // PageSize and {2} is the offset. Rows are ordered by RowId, so startPageIndex
                    // 2 with PageSize 10 returns row 11 to 20.
                    strSql.AppendFormat(@"SELECT TOP {1} tempA.* 
                    FROM   (SELECT ROW_NUMBER() OVER ( ORDER BY RowId ) AS row ,* FROM BuyerLine WHERE 1=1 {0})  tempA
                    WHERE   row >{2}", strSqlWhere, data.PageSize, data.PageSize * (data.startPageIndex - 1));

                    using (DbContext conn = new DbContext(ConfigHelper.ConnectionString, this.GetUserId()))
                    {
                        IHashObject hashObject = conn.QueryHashObject(strCountSql, param, null, null, CommandType.Text, true);
                        RecordCount = hashObject.GetValue<int>("RecordCount");

                        if (conn.DbType == SysLoginInfo.DbServerType.AzureSQL)
                        {
                            conn.RollBack();
                        }
                        dt = conn.QueryDataTable(strSql.ToString(), param, null, null, CommandType.Text);
                    }
                }
                #endregion

                wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.成功);
                wr.RecordCount = RecordCount;
                wr.AddMsg(dt);
                return GetReturnString(wr);
            }
            catch (Exception s)
            {
                wr.AddError(s.Message);
                wr.AddMsg("查询出错");
                return GetReturnString(wr);
            }
        }

        /// <summary>
        /// 查询线路对应的店铺类型信息列表
        /// </summary>
        /// <param name="data">线路编号</param>
        /// <returns>所有线路对店铺类型信息</returns>
        public string GetBTypeByLineList(BTypeByLineModel data)
        {
            var wr = new WebResResult();
            wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.查询出错);

            try
            {
                DataTable dt = new DataTable();
                StringBuilder strSqlWhere = new StringBuilder();
                // When both ids are present, the query is filtered to that buyer and that line.
                // Each id goes through Convert.ToInt64 before being concatenated, so non-numeric
                // input throws and is reported as a query error. The "0=1 Or" prefix reduces each
                // clause to its second condition.
                if (!CommFunc.IsNullOrEmpty(data.BuyerRowId) && !CommFunc.IsNullOrEmpty(data.LineRowId))
                {
                    strSqlWhere.Append("And (0=1 Or a.BuyerRowId=" + Convert.ToInt64(data.BuyerRowId) + ") And (0=1 Or a.RowId=" + Convert.ToInt64(data.LineRowId) + ") ");
                }
                else if (CommFunc.IsNullOrEmpty(data.BuyerRowId))
                {
                    strSqlWhere.Append("And 0=1 ");
                }
                if (!CommFunc.IsNullOrEmpty(data.VisitType))
                {
                    // On SqlServer, VisitType is compared as a number. Other database types
                    // compare the column cast to varchar(10) against the numeric value.
                    if (this.GetLoginInfo().DbType.Equals("SqlServer"))
                    {
                        strSqlWhere.Append("And (0=1 Or a.VisitType=" + Convert.ToInt64(data.VisitType) + ") ");
                    }
                    else
                    {
                        strSqlWhere.Append("And (0=1 Or CAST(a.VisitType AS VARCHAR(10))=" + Convert.ToInt64(data.VisitType) + ") ");
                    }
                }

                // The filter text starts with "And" and is handed to BuyerLineBLL as a string
                // together with the user id.
                dt = new BuyerLineBLL(this.GetLoginInfo()).GetBTypeByLineList(strSqlWhere.ToString(), this.GetUserId());
                wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.成功);
                wr.AddMsg(dt);
                return GetReturnString(wr);
            }
            catch (Exception s)
            {
                wr.AddError(s.Message);
                wr.AddMsg("查询出错");
                return GetReturnString(wr);
            }
        }

        /// <summary>
        /// 删除业务员对应的线路信息列表
        /// </summary>
        /// <param name="Num">序号</param>
        /// <returns>删除结果</returns>
        public string DeleteLineUnderSalesman(string Num)
        {
            var wr = new WebResResult();
            wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.查询出错);

            try
            {
                #region 查询

                SqlParameter[] parameters =
                    {
                        new SqlParameter("@Num", Num),
                    };

                // Num is a 1-based position, not a RowId. The inner query numbers BuyerLine rows
                // joined to SysUser by RowId, keeping rows with DbStatus != -1 that were created
                // no later than now, and the row at position Num is deleted. For example, Num 3
                // removes the row with the third-lowest RowId among them.
                string sql = "DELETE BuyerLine  WHERE RowId IN (";

                sql += @"SELECT tempA.RowId FROM    (SELECT * ,
                                    ROW_NUMBER() OVER ( ORDER BY RowId ) AS [number]
                          FROM      dbo.BuyerLine INNER JOIN  dbo.SysUser ON BuyerLine.BuyerRowId= SysUser.Id WHERE  DbStatus!=-1";
                // The current time is written into the SQL as a literal, so rows with a later
                // CreateTime are left out of the numbering.
                sql += " AND BuyerLine.CreateTime<='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sql += @"'
                        ) tempA
                WHERE   number =@Num)";

                // This delete uses BasicInfoConnectionString, while the queries above use
                // ConnectionString. A result above zero counts as success; otherwise the row is
                // reported as not found.
                if (new DbHelper(ConfigHelper.BasicInfoConnectionString, this.GetUserId()).ExecuteNonQuery(sql, parameters) > 0)
                {
                    wr.Tag = Convert.ToInt32(Model.EnumType.RequestState.成功);
                    wr.AddMsg("删除信息成功");
                }
                else
                {
                    wr.AddMsg("没有此信息");
                }

                #endregion

                return GetReturnString(wr);
            }
            catch (Exception s)
            {
                wr.AddError(s.Message);
                wr.AddMsg("没有此信息");
                return GetReturnString(wr);
            }
        }
    }

}
