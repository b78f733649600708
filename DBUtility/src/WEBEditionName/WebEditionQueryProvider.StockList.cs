/*
 * Loads a stock list from the database named by DBName, choosing between two query paths. When the
 * product attribute equals a resource string, one unpaged query fills the table and Total is left
 * untouched. Otherwise a count query runs first and sets Total through the ref parameter, then a
 * page query fills the table. Both queries in that path share one parameter array and one filter
 * fragment.
 */
using Holders;
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 获取库存列表
        /// <summary>
        /// 用于库存列表查询
        /// </summary>
        /// <param name="data">查询信息实体</param>
        /// <param name="Total">总行数</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>库存列表</returns>
        public override DataTable GetStockList(Belrator_Select_Model.StockListModel data, ref int Total, string DBName)
        {
            DataTable dt = new DataTable();
            var strAttrCls = "";
            if (data.Productattr == StringResources.GetString(1201010))
            {
                strAttrCls = string.Format(StringResources.GetString(1207045));
                dt = DtHelper.GetWebSQLHelper(DBName).Query(strAttrCls).Tables[IntConstants.Get(117632)];
            }
            else
            {
                // Whcode is wrapped on both sides by the same resource string. Productwhere falls
                // back to a resource default when it is null or empty.
                SqlParameter[] parameters = {
                   new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.Whcode + StringResources.GetString(139251)),
                   new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.Productwhere) ? StringResources.GetString(151408) : data.Productwhere)
               };
                var proWhere = "";
                // The 1/0 flag for an empty Whcode is compared with a constant to pick one of two
                // filter fragments, which both the count and page queries use.
                if ((string.IsNullOrEmpty(data.Whcode) ? 1 : 0) == IntConstants.Get(117648))
                {
                    proWhere += StringResources.GetString(1207655);
                }
                else
                {
                    proWhere += StringResources.GetString(1207831);
                }
                string WebPagingprocname = StringResources.GetString(1207872) + proWhere;
                DataTable dtTotal = DtHelper.GetWebSQLHelper(DBName).Query(WebPagingprocname, parameters).Tables[IntConstants.Get(117652)];
                Total = (int)dtTotal.Rows[IntConstants.Get(117656)][IntConstants.Get(117660)]; //取得总笔数
                // Pagecount acts as a 1-based page number: Pagecount 3 with Pagesize 20 gives an
                // offset of 40, and Pagecount 1 gives 0.
                strAttrCls = string.Format(StringResources.GetString(1208242), proWhere, data.Pagesize, (data.Pagecount - 1) * data.Pagesize);
                dt = DtHelper.GetWebSQLHelper(DBName).Query(strAttrCls, parameters).Tables[IntConstants.Get(117668)];//查询库存列表
            }
            return dt;
        }
        #endregion
    }
}
