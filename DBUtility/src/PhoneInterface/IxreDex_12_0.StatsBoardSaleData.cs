/*
 * Builds the sale-statistics board for the phone interface by running several T-SQL aggregate
 * queries over E_SaleFlow and related views for a caller-supplied time range, and packs the
 * results into a dictionary or a DataTable. Time strings are quote-escaped by EscapeSqlLiteral,
 * formatted into quoted literals, then each query text goes through Sql_Create_DB.F with
 * model.LogID before DbHelperSQL.Query runs it. Only the first table of each result set is used.
 * The summary method mixes scalar strings and whole DataTables under fixed keys, so callers must
 * know which key holds which shape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 惠体验项目接口数据
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取报表统计.购方统计看板.会员数/卡种查询
        /// </summary>
        /// <param name="model">Json格式参数对象</param>
        /// <returns></returns>
        public override Dictionary<string, object> GetStatsBoardOfSaleDataReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string LastBeginTime, string LastEndTime)
        {
            var msg = new Dictionary<string, object>();//返回消息
            // Escaping has to happen before string.Format, because every query below puts these
            // values straight inside '...' literals.
            BeginTime = EscapeSqlLiteral(BeginTime);
            EndTime = EscapeSqlLiteral(EndTime);
            LastBeginTime = EscapeSqlLiteral(LastBeginTime);
            LastEndTime = EscapeSqlLiteral(LastEndTime);
            // The derived table T returns exactly one row of counts, each filtered to ETypeID>0,
            // the range and a non-empty Remark. Days is DATEDIFF(DAY) between the bounds, and
            // NULLIF turns 0 into NULL so a same-day range yields NULL averages instead of a
            // divide-by-zero error. For example, 70 online rows over Days=14 gives 5.00 per day,
            // 35 per week and 150 per month. The UnderLine columns are constant 0.
            string Sql = "SELECT T.OnLineTotalNum,T.OnLineConfirmTotalNum,T.OnLineReceiveTotalNum,T.OnLineRefuseReceiveTotalNum,T.OnLineAutomaticConfirmTotalNum,"
                + "CAST(T.OnLineTotalNum AS DECIMAL(18,2))/NULLIF(T.Days,0) AS OnLineAverageOnDayNum,"
                + "CAST(T.OnLineTotalNum AS DECIMAL(18,2))/NULLIF(T.Days,0)*7 AS OnLineAverageOnWeekNum,"
                + "CAST(T.OnLineTotalNum AS DECIMAL(18,2))/NULLIF(T.Days,0)*30 AS OnLineAverageOnMonthNum,"
                + "0 AS UnderLineTotalNum,0 AS UnderLineReceiveTotalNum,0 AS UnderLineRefuseReceiveTotalNum,0 AS UnderLineAutomaticConfirmTotalNum,"
                + "0 AS UnderLineAverageOnDayNum,0 AS UnderLineAverageOnWeekNum,0 AS UnderLineAverageOnMonthNum FROM (SELECT "
                + "(SELECT COUNT(Id) FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark<>'') AS OnLineTotalNum,"
                + "(SELECT COUNT(Id) FROM dbo.V_POP_Packet_HasAutoAcceptingAndOfflineConsignees WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark<>'') AS OnLineConfirmTotalNum,"
                + "(SELECT COUNT(Id) FROM V_POP_Packet_UnitPushed_Success WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark<>'') AS OnLineReceiveTotalNum,"
                + "(SELECT COUNT(Id) FROM V_POP_Packet_UnitPushed WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark<>'' AND PacketStatus=29) AS OnLineRefuseReceiveTotalNum,"
                + "(SELECT COUNT(Id) FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark<>'' AND PacketStatus=25 AND DATEDIFF(DAY,SaleTime,GETDATE())>=1) AS OnLineAutomaticConfirmTotalNum,"
                + "DATEDIFF(DAY,'{0}','{1}') AS Days) T";
            object[] p = new object[] { BeginTime, EndTime, LastBeginTime, LastEndTime };
            var Sql_Return = string.Format(Sql, p);
            // One row is expected, so every value below is read from Rows[0].
            DataTable dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_Return, model.LogID)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Values are stored as strings; a NULL average becomes an empty string because
                // DBNull.ToString returns "".
                msg.Add("OnLineTotalNum", dt.Rows[0]["OnLineTotalNum"].ToString());//线上统计数量
                msg.Add("OnLineConfirmTotalNum", dt.Rows[0]["OnLineConfirmTotalNum"].ToString());//线上确认统计数量
                msg.Add("OnLineReceiveTotalNum", dt.Rows[0]["OnLineReceiveTotalNum"].ToString());//线上收货统计数量
                msg.Add("OnLineRefuseReceiveTotalNum", dt.Rows[0]["OnLineRefuseReceiveTotalNum"].ToString());//线上拒绝统计数量
                msg.Add("OnLineAutomaticConfirmTotalNum", dt.Rows[0]["OnLineAutomaticConfirmTotalNum"].ToString());//线上自动确认统计数量
                msg.Add("OnLineAverageOnDayNum", dt.Rows[0]["OnLineAverageOnDayNum"].ToString());//线上平均/日数量
                msg.Add("OnLineAverageOnWeekNum", dt.Rows[0]["OnLineAverageOnWeekNum"].ToString());//线上平均/周数量
                msg.Add("OnLineAverageOnMonthNum", dt.Rows[0]["OnLineAverageOnMonthNum"].ToString());//线上平均/月数量
                msg.Add("UnderLineTotalNum", dt.Rows[0]["UnderLineTotalNum"].ToString());//线下统计数量
                msg.Add("UnderLineReceiveTotalNum", dt.Rows[0]["UnderLineReceiveTotalNum"].ToString());//线下收货统计数量
                msg.Add("UnderLineRefuseReceiveTotalNum", dt.Rows[0]["UnderLineRefuseReceiveTotalNum"].ToString());//线下拒绝统计数量
                msg.Add("UnderLineAutomaticConfirmTotalNum", dt.Rows[0]["UnderLineAutomaticConfirmTotalNum"].ToString());//线下自动确认统计数量
                msg.Add("UnderLineAverageOnDayNum", dt.Rows[0]["UnderLineAverageOnDayNum"].ToString());//线下平均/日数量
                msg.Add("UnderLineAverageOnWeekNum", dt.Rows[0]["UnderLineAverageOnWeekNum"].ToString());//线下平均/周数量
                msg.Add("UnderLineAverageOnMonthNum", dt.Rows[0]["UnderLineAverageOnMonthNum"].ToString());//线下平均/月数量
            }
            // The #Where# marker has no braces, so it passes through string.Format unchanged and
            // is filled in before the query runs.
            string Sql_OnLineTotal = string.Format("SELECT CONVERT(VARCHAR(10),SaleTime,120) AS SaleDay,COUNT(Id) AS Num FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}'#Where# GROUP BY CONVERT(VARCHAR(10),SaleTime,120) ORDER BY SaleDay", BeginTime, EndTime);
            string Sql_ETypeTotal = string.Format("SELECT ETypeID,ETypeName,COUNT(*) AS Num FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' GROUP BY ETypeID,ETypeName ORDER BY Num DESC", BeginTime, EndTime);
            // Each ETypeID/ETypeName pair with its row count, largest first, goes under "Msg".
            dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_ETypeTotal, model.LogID)).Tables[0];
            msg.Add("Msg", dt);
            // A single-row count of every sale in the range, with no Remark filter, goes under
            // "TotalMsg".
            string Sql_Total = string.Format("SELECT COUNT(*) AS Num FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}'", BeginTime, EndTime);
            dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_Total, model.LogID)).Tables[0];
            msg.Add("TotalMsg", dt);
            // An empty replacement keeps all rows in the range, giving one count per yyyy-mm-dd
            // day under "DayMsg".
            Sql_OnLineTotal = Sql_OnLineTotal.Replace("#Where#", "");
            dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_OnLineTotal, model.LogID)).Tables[0];
            msg.Add("DayMsg", dt);
            string Sql_UnderLineTotal = string.Format("SELECT CONVERT(VARCHAR(10),SaleTime,120) AS SaleDay,ETypeName,COUNT(Id) AS Num FROM dbo.E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}'#Where# GROUP BY CONVERT(VARCHAR(10),SaleTime,120),ETypeName ORDER BY SaleDay", BeginTime, EndTime);
            // Here the marker becomes a Remark<>'' filter, so the per-day counts are further split
            // by ETypeName and stored as "OnLineDayMsg".
            Sql_UnderLineTotal = Sql_UnderLineTotal.Replace("#Where#", " AND Remark<>''");
            dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_UnderLineTotal, model.LogID)).Tables[0];
            msg.Add("OnLineDayMsg", dt);
            // Sql_Return is reused for the complementary Remark='' count. In T-SQL a NULL Remark
            // matches neither this nor the Remark<>'' filters, so such rows are counted only in
            // the unfiltered totals.
            Sql_Return = string.Format("SELECT COUNT(Id) AS Num FROM dbo.E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0 AND SaleTime>='{0}' AND SaleTime<='{1}' AND Remark=''", BeginTime, EndTime);
            dt = DbHelperSQL.Query(Sql_Create_DB.F(Sql_Return, model.LogID)).Tables[0];
            msg.Add("UnderLineMsg", dt);
            return msg;
        }
        /// <summary>
        /// 获取报表统计.购方统计看板.购买流水/会员类型报表
        /// </summary>
        /// <param name="model">Json格式参数对象</param>
        /// <returns></returns>
        public override DataTable GetStatsBoardOfETypeVistReport(Model.JsonClass.GetStatsBoardOfETypeVistReportObject model, string BeginTime, string EndTime)
        {
            // An empty string leaves the {0} slot below blank, so the WHERE clause keeps only
            // ETypeID>0.
            var eTypeID = "";
            // A non-empty ETypeID only switches the time range on; its value is never put into the
            // query.
            if (!string.IsNullOrEmpty(model.ETypeID))
            {
                eTypeID = string.Concat(new string[] { " AND SaleTime<='", EscapeSqlLiteral(EndTime), "' AND SaleTime>='", EscapeSqlLiteral(BeginTime), "'" });
            }
            // Without the range, the counts per type cover every E_SaleFlow row with ETypeID>0,
            // ordered by count descending.
            var sSql = string.Format("SELECT ETypeID,ETypeName,COUNT(*) AS Num FROM E_SaleFlow WITH(NOLOCK) WHERE ETypeID>0{0} GROUP BY ETypeID,ETypeName ORDER BY Num DESC", eTypeID);
            return DbHelperSQL.Query(Sql_Create_DB.F(sSql, model.LogID)).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value cannot end a T-SQL literal early, e.g. a'b
        /// becomes a''b. Null is passed through, and string.Format renders it as empty, giving ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
