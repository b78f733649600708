/*
 * Reads sales and promotion data from the SQLite database that GetDBStr picks for DBName, through
 * SqliteDataBase.GetDataSet, and returns DataTables. GetPromoPtype loads sale detail rows linked
 * to the given GUIDs. For each row it runs a second query, builds an HTML list of that row's
 * promotions and fills the placeholder columns. The two exchange-prize reports share the same
 * four-view join and the same optional date filter. The paged report also runs a separate count
 * query with its own filters. Text values go into the SQL inside single quotes, with any single
 * quote inside them doubled.
 */
using System;
using System.Linq;
using Model;
using static Model.Web_Query;
using System.Data;
using log4net;
using System.Data.SQLite;
using System.Web;
using DBUtility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Bson;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 自建组织版本的项目重写该文件
    /// </summary>
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 查询商品详情包含商品的促销的数据集
        /// <summary>
        /// 查询商品详情包含商品的促销的数据集
        /// </summary>
        /// <param name="billnumberid">单号</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>查询商品详情包含商品的促销的数据集</returns>
        public override DataTable GetPromoPtype(string billnumberid, string DBName)
        {
            // The self-join returns rows a whose RelatedID matches one of the listed GUIDs, not
            // the listed rows themselves. The three empty-string columns are placeholders that the
            // loop below fills in for each row.
            DataSet ds = SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, @"select a.GUID, a.GNO, a.OperationGUID, a.PromotionGUID, a.PromotionVID,
a.PromotionPrice, a.RelatedID, a.InvolveMoney, a.NoInvolveMoney, a.Discount, a.TotalMoney, a.Favorable,
a.ExePromotion, a.PriceOfInvolvedPromotions, '' as ExePromotionInfo, '' as PromoPtypeHtml, '' as EditionName
from VIEW_SaleD a inner join VIEW_SaleD b on a.RelatedID=b.GUID  where b.GUID in (" + ToQuotedInList(billnumberid) + ")");
            // Each returned row causes one more query, against VIEW_PromotionSaleGoods, matching
            // GoodsGUID to the row's PromotionGUID.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                //获取商品促销数据
                DataSet promodt = SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, "Select GUID, GNO, Name From VIEW_PromotionSaleGoods Where GoodsGUID ='" + dr["PromotionGUID"].ToString().Replace("'", "''") + "'");
                // For two promotions the result is <span><a promoguid='G1' gno='N1'>A</a><br/><a
                // promoguid='G2' gno='N2'>B</a></span>. When no promotions match, it stays empty.
                string PromoPtypeHtml = "";
                if (promodt.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < promodt.Tables[0].Rows.Count; i++)
                    {
                        // The first anchor opens the span and each later anchor is preceded by
                        // <br/>, so the links show one per line.
                        if (i == 0)
                        {
                            string[] ssbb = new string[] { PromoPtypeHtml, "<span><a promoguid='", promodt.Tables[0].Rows[i]["GUID"].ToString(), "' gno='", promodt.Tables[0].Rows[i]["GNO"].ToString(), "'>", promodt.Tables[0].Rows[i]["Name"].ToString(), "</a>" };
                            PromoPtypeHtml = string.Concat(ssbb);
                        }
                        else
                        {
                            string[] gg = new string[] { PromoPtypeHtml, "<br/><a promoguid='", promodt.Tables[0].Rows[i]["GUID"].ToString(), "' gno='", promodt.Tables[0].Rows[i]["GNO"].ToString(), "'>", promodt.Tables[0].Rows[i]["Name"].ToString(), "</a>" };
                            PromoPtypeHtml = string.Concat(gg);
                        }
                        // With a single promotion row, the span is opened and closed in the same
                        // pass.
                        if (i == promodt.Tables[0].Rows.Count - 1)
                        {
                            PromoPtypeHtml = PromoPtypeHtml + "</span>";
                        }
                        // When a promotion's GUID equals the row's ExePromotion, ExePromotionInfo
                        // becomes "GUID|GNO|Name". If several match, the last one wins. If none
                        // match, the column keeps its empty value.
                        if (string.Equals(promodt.Tables[0].Rows[i]["GUID"].ToString(), dr["ExePromotion"].ToString()))
                        {
                            string[] info = new string[] { promodt.Tables[0].Rows[i]["GUID"].ToString(), "|", promodt.Tables[0].Rows[i]["GNO"].ToString(), "|", promodt.Tables[0].Rows[i]["Name"].ToString() };
                            dr["ExePromotionInfo"] = string.Concat(info);
                        }
                    }
                }
                // Favorable is overwritten with true only when its text is exactly "1", and with
                // false otherwise.
                dr["Favorable"] = dr["Favorable"].ToString() == "1";
                // CRLF pairs are removed from the built markup before it is stored on the row.
                dr["PromoPtypeHtml"] = PromoPtypeHtml.Replace("\r\n", "");
                dr["EditionName"] = EditionName;
            }
            return ds.Tables[0];

        }

        /// <summary>
        /// 将逗号分隔的单号列表转换为带引号的 IN 列表
        /// </summary>
        private static string ToQuotedInList(string values)
        {
            // Null or empty input yields an empty string, so the IN list has no items.
            if (string.IsNullOrEmpty(values))
            {
                return "";
            }
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string v = items[i].Trim();
                // An item already wrapped in single quotes is unwrapped and its doubled quotes
                // collapsed, so quoting is not applied twice. For example 'a''b' becomes a'b and
                // is then re-quoted as 'a''b', while plain abc becomes 'abc'. Items are trimmed
                // first, so "x, y" gives 'x','y'.
                if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'')
                {
                    v = v.Substring(1, v.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + v.Replace("'", "''") + "'";
            }
            return string.Join(",", items);
        }
        #endregion

        #region 导购员查询统计
        /// <summary>
        /// 导购员查询统计
        /// </summary>
        /// <param name="sgb">查询的导购员实体</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>导购员查询统计</returns>
        public override DataTable GetExchangePrizeReportSummary(Query_SaleGiftExchangeGiveBackReport sgb, string DBName)
        {
            string where = "";
            // The date filter is added only when both bounds are present. Both bounds are
            // inclusive and are compared as text against c.billdate.
            if (!string.IsNullOrEmpty(sgb.stardate) && !string.IsNullOrEmpty(sgb.enddatedate))
            {
                where = where + " and c.billdate >='" + sgb.stardate.Replace("'", "''") + "' and  c.billdate <= '" + sgb.enddatedate.Replace("'", "''") + "' ";
            }
            //查询导购员统计数据
            DataTable dtsgb = SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, "SELECT  (case c.Type when 1  then'兑奖' when 3 then '换购监督' END) as Type,d.Name BillEmployeeNam,d.Number BillEmployeeID,Sum(DQty) as Qty, Sum(TotalMoney) AS TotalMoney  FROM VIEW_PromotionBase a inner join  View_SaleGiftControl b on a.GUID=b.BaseGUID  inner join VIEW_Sale c on c.SaleBillNo =b.GNO inner join VIEW_SaleD d on c.GUID=d.BillGUID where 1=1 " + where + " group by c.Type,d.Name,d.Number").Tables[0];
            // The summary is not filtered by employee. Rows are grouped by sale type and by the
            // detail Name and Number. Type 1 is labelled 兑奖, type 3 is labelled 换购监督, and any
            // other type gets a null label.
            return dtsgb;

        }
        #endregion

        #region 导购员查询
        /// <summary>
        /// 导购员查询
        /// </summary>
        /// <param name="sgb">查询的导购员实体</param>
        /// <param name="pageSize">分页每页显示的条数</param>
        /// <param name="page">当前页</param>
        /// <param name="count">输出查询的总条数</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns> 导购员查询</returns>
        public override DataTable GetExchangePrizeReport(Query_SaleGiftExchangeGiveBackReport sgb, int pageSize, int page, ref int count, string DBName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(sgb.stardate) && !string.IsNullOrEmpty(sgb.enddatedate))
            {
                where = where + " and c.billdate >='" + sgb.stardate.Replace("'", "''") + "' and  c.billdate <= '" + sgb.enddatedate.Replace("'", "''") + "' ";
            }
            // The employee filter applies to b.BillEmployeeID and is used by both the count query
            // and the page query.
            if (!string.IsNullOrEmpty(sgb.employeeid))
            {
                where = where + " and b.BillEmployeeID = '" + sgb.employeeid.Replace("'", "''") + "' ";
            }
            //查询导购员
            count = SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, "SELECT d.GUID  FROM VIEW_PromotionBase a inner join  View_SaleGiftControl b on a.GUID=b.BaseGUID  inner join VIEW_Sale c on c.SaleBillNo =b.GNO inner join VIEW_SaleD d on c.GUID=d.BillGUID where d.ExePromotion !='' " + where).Tables[0].Rows.Count;
            // count is the number of rows from the same joins and filters without paging. The
            // LIMIT clause skips (page - 1) * pageSize rows and takes pageSize rows, so page is
            // 1-based. For page 3 with pageSize 20, rows 41 to 60 are returned, ordered by
            // employee name and then by submission date.
            string sqlstr = string.Format("SELECT a.Name, a.Type as PromotionType,a.Number,c.SaleBillNo,c.BillSubDate,c.BillEmployeeID,c.BillEmployeeName,case WHEN c.Type=1 THEN '兑奖' WHEN c.Type=3 Then '换购监督' END as SaleType,d.PromotionGUID,d.SourceGoodsGUID, d.GoodsGUID,b.DQty,b.TotalMoney  FROM VIEW_PromotionBase a inner join  View_SaleGiftControl b on a.GUID=b.BaseGUID  inner join VIEW_Sale c on c.SaleBillNo =b.GNO inner join VIEW_SaleD d on c.GUID=d.BillGUID where d.ExePromotion!=''  {0} order by  c.BillEmployeeName,c.BillSubDate  limit ({1} - 1) * {2}, {2}", where, page, pageSize);
            DataTable dtsgb = SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, sqlstr).Tables[0];
            return dtsgb;

        }
        #endregion

        #region 查询员工职责
        /// <summary>
        /// 查询员工职责
        /// </summary>
        /// <param name="DBName">数据库名字</param>
        /// <returns>员工职责数据集</returns>
        public override DataTable GetEmployeeSelect(string DBName)
        {
            // Runs the SQL text held in str8 and returns the first table of the result.
            return SqliteDataBase.GetDataSet(GetDBStr(DBName), CommandType.Text, str8).Tables[0];
        }
        #endregion
    }
}
