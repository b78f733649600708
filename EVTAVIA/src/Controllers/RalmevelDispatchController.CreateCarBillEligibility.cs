/*
 * Passes the code, warehouse code and source bill type code of each submitted bill to the Oracle
 * procedure PRO_CHECKDISPATCHBILLINFOS as one `call` statement, and returns its rows as JSON.
 * ToSqlText doubles single quotes so that each value can sit inside a quoted literal of that
 * statement.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using static Model.Web_Query;
using Newtonsoft.Json;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// Code is OK whether or not the procedure returns rows. Code is ERROR only when an
        /// exception is caught, and then Message holds the exception text.
        /// </summary>
        public string JudgeCreateCarBillEligibility(List<CheckDispatchBillInfo> CheckData)
        {
            #region 定义返回值格式
            WebResResult result = new WebResResult();
            result.Code = (int)(StatusCode.ERROR);
            #endregion
            try
            {
                string BillArrive = "";
                foreach (var item in CheckData)
                {
                    // Each item adds three quoted values, each led by a comma. For example, item
                    // (A, W1, T) adds ",'A','W1','T'".
                    BillArrive = BillArrive + string.Concat(",'", ToSqlText(item.vbillcode), "','", ToSqlText(item.warehousecode), "','", ToSqlText(item.fsrcbilltypecode), "'");
                }
                // Removing the leading comma makes the argument list start at the first value, and
                // the closing parenthesis is then appended. With an empty list, BillArrive is just
                // ")", so the procedure is called with no arguments.
                BillArrive = BillArrive.Trim().TrimStart(',');
                BillArrive = BillArrive.TrimEnd(',') + ")";
                using (DbContext oDBContext = new DbContext(CommandType.Text, ConfigurationManager.AppSettings[("ConnectionString")].ToString(), null, DBUtility.ProviderType.Oracle))
                {
                    string msql = string.Concat("call PRO_CHECKDISPATCHBILLINFOS(", BillArrive);

                    DataTable data = oDBContext.GetDataTable(CommandType.Text, msql);
                    if (data.Rows.Count > 0)
                    {
                        result.Code = (int)(StatusCode.OK);
                        result.Data = data;
                        return JsonConvert.SerializeObject(result);
                    }
                    else
                    {
                        result.Code = (int)(StatusCode.OK);
                        result.Data = StrRes.SearchNoRes;//找不到指定调单数据！
                        return JsonConvert.SerializeObject(result);
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = (e.Message);
                result.Data = StrRes.InternalErr;//服务器内部错误
                return JsonConvert.SerializeObject(result);
            }
        }

        private static string ToSqlText(object value)
        {
            // A null value becomes an empty string rather than null. For example, O'Neil becomes
            // O''Neil.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
