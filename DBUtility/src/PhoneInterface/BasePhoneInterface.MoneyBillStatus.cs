/*
 * Fetches vehicle money bill rows by building an exec statement for a stored procedure, filtered
 * by the car IDs in the request, and running it on a context for the application database. The ref
 * outputs are written only on failure; on success they keep the caller's values. Any exception is
 * logged and yields an empty table.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取车辆账单列表
        /// </summary>
        /// <param name="Success">0 成功，1失败，2令牌失败</param>
        /// <param name="MsgType">json数据行头部的类型</param>
        /// <param name="Detail">json数据行头部的详细</param>
        public System.Data.DataTable GetMoneyBillStatus(BillStatusRequestModel Model, ref string Success, ref string MsgType, ref string Detail)
        {
            //1.0 结果赋值为空
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string wherestr = string.Empty;
                //2.0 获取请求参数数据
                if (!string.IsNullOrEmpty(Model.ding))
                {
                    List<string> cars = Model.ding.Split(new char[1] { Convert.ToChar(44) }).ToList();
                    for (int index=0; index < cars.Count; index++)
                    {
                        // Quotes each ID as a SQL literal, doubling embedded quotes: O'K becomes
                        // 'O''K'.
                        cars[index] = "'" + cars[index].Replace("'", "''") + "'";
                    }
                     string str1 = string.Join(" , ", cars);
                    wherestr = "c_CarID IN ( " + str1 + ")";
                }
                StringBuilder builder=new StringBuilder();
                builder.Append("exec BLZ_ET_ShowMoneyBillConditionSearch ");
                // Paging is fixed: start at row 0 and return at most 10000 rows.
                builder.Append("@Order='CarID',@Skip=0,");
                builder.Append("@pageSize=10000,");
                // The filter sits inside a quoted literal, so its quotes are doubled again: 'O''K'
                // becomes ''O''''K''. With no IDs the filter is an empty string.
                builder.Append("@Where='" + wherestr.Replace("'", "''") + "'");
                DbContext dbcontext= SqlContextFactory.Create(ConfigObject.ReWriteSafeDbCode(Oracle.APPDATABASENAME));
                try
                {
                    string sql = builder.ToString();
                    int? commandTimeOut = null;
                    dt = SqlUtility.Query(dbcontext, sql, null, commandTimeOut , CommandType.Text);
                }
                finally
                {
                    // Disposing in finally releases the context even when the query throws.
                    if (dbcontext != null)
                        dbcontext.Dispose();
                }
            }
            catch (Exception ex)
            {
                // dt is still the empty table created above, so callers get no rows.
                Success = "1";
                MsgType = "String";//错误结果发送为字符串类型
                Detail = "系统异常";
                Log.Error(Json.ObjToString(Model), JsonCommon.JsonErrorMsg("获取钉钉调度车辆列表", ex.ToString()));
            }
            return dt;
        }
    }
}
