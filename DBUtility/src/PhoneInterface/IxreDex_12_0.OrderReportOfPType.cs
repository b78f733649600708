namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Text;
    using Holders;
    using Model;
    using Model.JsonClass;

    /// <summary>
    /// 手机服务接口类
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取订单统计
        /// </summary>
        /// <param name="back">参数类</param>
        /// <param name="pageSize">每页显示多少</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="SumOrderQty">订货数量合计</param>
        /// <param name="SumReachQty">达成数量合计</param>
        /// <param name="SumUnQty">未达成数量合计</param>
        /// <param name="SumOrderTotal">订货金额合计</param>
        /// <param name="SumReachTotal">达成金额合计</param>
        /// <param name="SumUnTotal">未达成金额合计</param>
        /// <returns>订单统计</returns>
        public override DataTable GetOrderReportOfPType(GetOrderReportOfPTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            string filter = StringResources.GetString(8470627);
            if (!string.IsNullOrEmpty(back.UserID) && !string.IsNullOrEmpty(back.WorkerID))
            {
                string[] str = new string[6];
                str[0] = filter;
                str[1] = StringResources.GetString(8470670);
                str[2] = EscapeSql(back.UserID);
                str[3] = StringResources.GetString(160466);
                str[4] = EscapeSql(back.WorkerID);
                str[5] = StringResources.GetString(28787);
                filter = string.Concat(str);
            }

            if (back.IsLogin == StringResources.GetString(22585))
            {
                filter += StringResources.GetString(8475486);
            }

            // 特定客户
            filter += GetListFilter(StringResources.GetString(4884962), back.ListID);

            string sum1 = StringResources.GetString(35630), sum2 = StringResources.GetString(35630), sum3 = StringResources.GetString(35630), sum4 = StringResources.GetString(35630);
            sum1 = GetSum(back.DBName, StringResources.GetString(4292325), StringResources.GetString(8470770), back.PTypeID);
            sum2 = GetSum(back.DBName, StringResources.GetString(4292183), StringResources.GetString(4885016), back.PTypeID);
            sum3 = GetSum(back.DBName, StringResources.GetString(4292149), StringResources.GetString(4651889), back.PTypeID);
            sum4 = GetSum(back.DBName, StringResources.GetString(4292255), StringResources.GetString(8475539), back.PTypeID);
            string sums = string.Concat(sum1, sum2, sum3, sum4);

            string orderBy = StringResources.GetString(8475558);
            if (back.Type == StringResources.GetString(31161))
            {
                if (back.StatisticsRole == StringResources.GetString(22585))
                {
                    orderBy = StringResources.GetString(4890357);
                }

                if (back.StatisticsRole == StringResources.GetString(22588))
                {
                    orderBy = StringResources.GetString(4890416);
                }
            }

            if (back.Type == StringResources.GetString(4738987))
            {
                if (back.StatisticsRole == StringResources.GetString(22585))
                {
                    orderBy = StringResources.GetString(4885232);
                }

                if (back.StatisticsRole == StringResources.GetString(22588))
                {
                    orderBy = StringResources.GetString(4885287);
                }
            }

            string tablename = string.Format(StringResources.GetString(8475603), new object[] { EscapeSql(back.Faddtime_Start), EscapeSql(back.Faddtime_End), EscapeSql(back.KeyWord), sums, filter });
            string sumSql = string.Format(StringResources.GetString(8477813), new object[0]);
            string sql = string.Format(StringResources.GetString(8479659), new object[0]);
            sumSql = string.Concat(sumSql, tablename, StringResources.GetString(4890142));

            SumOrderQty = StringResources.GetString(22585);
            SumReachQty = StringResources.GetString(22585);
            SumUnQty = StringResources.GetString(22585);
            SumOrderTotal = StringResources.GetString(22585);
            SumReachTotal = StringResources.GetString(22585);
            SumUnTotal = StringResources.GetString(22585);

            DataTable sumTable = new DataAccess().GetDbHelper(back.DBName).ExecuteDataTable(sumSql.ToString(), new List<DbParameter>());
            if (sumTable.Rows.Count > 0)
            {
                SumOrderQty = sumTable.Rows[0][StringResources.GetString(4890157)].ToString();
                SumReachQty = sumTable.Rows[0][StringResources.GetString(4890180)].ToString();
                SumUnQty = sumTable.Rows[0][StringResources.GetString(4890203)].ToString();
                SumOrderTotal = sumTable.Rows[0][StringResources.GetString(4890220)].ToString();
                SumReachTotal = sumTable.Rows[0][StringResources.GetString(4890247)].ToString();
                SumUnTotal = sumTable.Rows[0][StringResources.GetString(4890274)].ToString();
            }

            sql = string.Concat(sql, tablename, StringResources.GetString(4890295), orderBy);
            Dictionary<string, object> pageInfo = new Dictionary<string, object>();
            pageInfo.Add(StringResources.GetString(28677), IntConstants.Get(328408) != 0);
            pageInfo.Add(StringResources.GetString(28702), pageIndex);
            pageInfo.Add(StringResources.GetString(28723), pageSize);
            return new DataAccess().GetDbHelper(back.DBName).ExecutePageTable(sql.ToString(), new List<DbParameter>(), pageInfo);
        }

#if false // repeat of EscapeSql in IxreDex_12_0.DaySaleStats.cs
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
