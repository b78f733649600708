/*
 * Builds store-statistics report tables for a phone interface from SQL Server. The two store-board
 * methods share one flow: pack a fixed six-slot array into JSON, pass it as the single argument to
 * a stored procedure, and turn the JSON string that comes back into a DataTable under an
 * eight-column header. The loss-customer report works differently. It collects typed SqlParameters
 * and appends an AND clause for each filter field in the request that is not empty, then runs the
 * accumulated text and passes the first result table on to AddDataTableFirst with a seven-name
 * header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 仓库报表(报表专用模块)-手机接口规则
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取会员分布(551528)
        /// </summary>
        /// <param name="model">会员信息对象</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public override DataTable GetStatsBoardOfETypeVistReport(GetStatsBoardOfETypeVistReportObject model,
            string BeginTime, string EndTime)
        {
            // Stays empty unless the model names a store, so the procedure then receives an empty
            // string and none of the time bounds.
            string StoreNumbers = "";
            //添加会员分店权限数据
            if (Common.CommonHelper.IsNullOrEmpty(model.Store) == false)
            {
                // The slot order is fixed: field names in 0, 3, 4 and 5, the end time in 1 and the
                // begin time in 2. Whatever reads this JSON depends on these positions, so keep
                // them.
                string[] ArrStore = new string[6];
                ArrStore[0] = "ETypeID";
                ArrStore[3] = "Store";
                ArrStore[1] = EndTime; //结束时间
                ArrStore[4] = "VisitTime";
                ArrStore[2] = BeginTime; //开始时间
                ArrStore[5] = "StoreNumber";
                StoreNumbers = Common.CommonHelper.ArrayToJson(ArrStore);
            }
            // GetSingle returns one scalar, which is expected to be the JSON text the procedure
            // builds. The input is passed as @p0 rather than concatenated into the exec string.
            string strJson = Convert.ToString(SQLHelper.GetSingle(null, "exec P_StatsBoardOfETypeVistReport @p0", new SqlParameter("@p0", (object)StoreNumbers ?? DBNull.Value)));
            //将字符串转换为DataTable
            DataTable NewDt = Common.CommonHelper.JsonToDataTable(Common.CommonHelper.AddDataTableFirst("Column1,Column2,Column3,Column4,Column5,Column6,Column7,Column8"), strJson);
            // The "3" argument is handed unchanged to RemoveDataTableNumber, as in the sales
            // method below.
            return Common.CommonHelper.RemoveDataTableNumber(NewDt, "3");
        }

        /// <summary>
        /// 获取会员分布(551527)
        /// </summary>
        /// <param name="model">会员信息对象</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns></returns>
        public override DataTable GetStatsBoardOfETypeSaleReport(GetStatsBoardOfBuyReportObject model,
            string BeginTime, string EndTime)
        {
            // Mirrors the visit method above with the same slot layout. Only the procedure name
            // and the way the header is built differ.
            string StoreNumbers = "";
            //添加会员分店权限数据
            if (Common.CommonHelper.IsNullOrEmpty(model.Store) == false)
            {
                string[] ArrStore = new string[6];
                ArrStore[0] = "ETypeID";
                ArrStore[3] = "Store";
                ArrStore[1] = EndTime; //结束时间
                ArrStore[4] = "VisitTime";
                ArrStore[2] = BeginTime; //开始时间
                ArrStore[5] = "StoreNumber";
                StoreNumbers = Common.CommonHelper.ArrayToJson(ArrStore);
            }
            string strJson = Convert.ToString(SQLHelper.GetSingle(null, "exec P_StatsBoardOfETypeSaleReport @p0", new SqlParameter("@p0", (object)StoreNumbers ?? DBNull.Value)));
            //将字符串转换为DataTable
            DataTable NewDt = Common.CommonHelper.JsonToDataTable(Common.CommonHelper.AddDataTableFirst(Common.CommonHelper.GetDataTableColumnAppendValue("Column", 8)), strJson);
            return Common.CommonHelper.RemoveDataTableNumber(NewDt, "3");
        }
        
        /// <summary>
        /// 流失会员报表(551568)
        /// </summary>
        /// <param name="m">流失会员报表参数</param>
        /// <returns></returns>
        public override DataTable LossCustomerReport(LossCustomerReportObject m)
        {
            #region 设置配置参数数据
            string ScoreOperator = string.Empty;
            var strSql = new StringBuilder();
            // Each field is read from the request object through GetJsonConfigValue. The whole
            // object also goes to @JsonData as JSON.
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@JsonData", Common.CommonHelper.ObjectToJson(m)),
                new SqlParameter("@BeginTime", Common.CommonHelper.GetJsonConfigValue(m,"BeginTime")),
                new SqlParameter("@EndTime", Common.CommonHelper.GetJsonConfigValue(m,"EndTime")),
                new SqlParameter("@SName", Common.CommonHelper.GetJsonConfigValue(m,"VipName")),
                new SqlParameter("@ETypeID", Common.CommonHelper.GetJsonConfigValue(m,"VipClassify"))
            };
            #region 消费场所判断
            // Only whether Store is present matters. Its value is not used; the clause keeps
            // ENumber values from list type 549 that are not blank and whose last character is not
            // '0'.
            if (Common.CommonHelper.GetJsonConfigValue(m, "Store") != "")
            {
                strSql.Append(" AND E.ENumber IN (SELECT ListDetailMain FROM Data_ListDetail WHERE ListType=549 AND SUBSTRING(ListDetailMain,LEN(ListDetailMain),1)<>'0' AND ListDetailMain<>'')");
            }
            #endregion
            #region 会员类型判断
            if (Common.CommonHelper.GetJsonConfigValue(m, "VipType") != "")
            {
                // Each comma-separated value gets its own parameter. For example, "2, 5" becomes
                // IN (@VipType0,@VipType1) with the values "2" and "5" after trimming.
                string[] ArrVipType = Common.CommonHelper.GetJsonConfigValue(m, "VipType").Split(',');
                var VipTypeNames = new List<string>();
                for (int k = 0; k < ArrVipType.Length; k++)
                {
                    VipTypeNames.Add("@VipType" + k);
                    parameters.Add(new SqlParameter("@VipType" + k, ArrVipType[k].Trim()));
                }
                strSql.Append(" AND ETypeID IN (" + string.Join(",", VipTypeNames) + ")");
            }
            #endregion
            #region 邮箱判断
            if (Common.CommonHelper.GetJsonConfigValue(m, "VipMail") != "")
            {
                // "1" keeps members with a non-blank email and "2" keeps those without one. Any
                // other value adds no clause.
                switch (Common.CommonHelper.GetJsonConfigValue(m, "VipMail"))
                {
                    case "1":
                        strSql.Append(" AND E.EMail IS NOT NULL AND RTRIM(LTRIM(E.EMail))<>'' ");
                        break;
                    case "2":
                        strSql.Append(" AND (E.EMail IS NULL OR RTRIM(LTRIM(E.EMail))='') ");
                        break;
                }
            }
            #endregion
            #region 积分判断
            if (Common.CommonHelper.GetJsonConfigValue(m, "ScoreOperator") != ""
               && Common.CommonHelper.GetJsonConfigValue(m, "Score") != "")
            {
                // "≥" is mapped to ">=" and "<" is mapped to "<=". Every other input passes
                // through as given.
                switch (Common.CommonHelper.GetJsonConfigValue(m, "ScoreOperator"))
                {
                    case "≥":
                        ScoreOperator = ">=";
                        break;
                    case "<":
                        ScoreOperator = "<=";
                        break;
                    default:
                        ScoreOperator = Common.CommonHelper.GetJsonConfigValue(m, "ScoreOperator");
                        break;
                }
                // Only an operator on this list is concatenated into the SQL. Anything else drops
                // the score filter entirely, and the score itself is always bound as @Score.
                if (new[] { ">", ">=", "<", "<=", "=", "<>" }.Contains(ScoreOperator))
                {
                    parameters.Add(new SqlParameter("@Score", Common.CommonHelper.GetJsonConfigValue(m, "Score")));
                    strSql.Append(" AND IntegrationTotal " + ScoreOperator + " @Score");
                }
            }
            #endregion
            #endregion
            // Tables[0] assumes the command returns at least one result set.
            var dt = SQLHelper.Query(strSql.ToString(), parameters.ToArray(), CommandType.Text).Tables[0];
            // The seven names go to AddDataTableFirst together with the query result.
            return Common.CommonHelper.AddDataTableFirst("ENumber,Column1,EName,Column2,Column3,Column4,Column5", dt);
        }

    }
}
