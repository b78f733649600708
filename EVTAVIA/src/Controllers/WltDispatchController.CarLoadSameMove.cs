/*
 * Three controller actions and one helper. The first action counts rows with a SQL text read from
 * StringResources and turns the count into one of two IntConstants values. The second fills an
 * argument array with the escaped request values and the session user code, formats and runs a SQL
 * text, and reads one cell of the returned DataSet. The third passes a module ID to the business
 * layer. String values go through EscapeSqlText before they are formatted into SQL.
 */
using System;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Data;
using Newtonsoft.Json;
using DBUtility;
using System.Runtime.Serialization.Json;
using System.Web.Security;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Model;
using System.Data.SqlClient;
using Singletons;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 调拨划拨接口
    /// </summary>
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 获取是否可以驳回车次结算
        /// </summary>
        public string GetCreateSameMoveState()
        {
            WebResResult webResResult = new WebResResult();
            DbHelperSQL dbHelper = BllHelper.HelperFactory(PubConstant.ConnectionString, SessionUtilities.GetCurrentHttpRequestBase(this));
            string sql = StringResources.GetErrorMessage(340193);
            int rowsCount = (int)dbHelper.CountBySql(sql);
            // The result is one of two constant values, chosen by comparing the count with a third
            // constant. This action has no try/catch, so a failing query goes to the caller
            // instead of coming back as a message.
            webResResult.result = (rowsCount <= IntConstants.Get(120216) ? IntConstants.Get(120220) : IntConstants.Get(120224));
            return JsonHelper.ConvertObjectToJson(webResResult);
        }
        /// <summary>
        /// 中转统计台账回退车次结算生成
        /// </summary>
        /// <param name="billID">当前车次ID</param>
        /// <param name="stypeID">调拨id</param>
        /// <param name="ktypeID">分拨id</param>
        public string CarLoadCreateSameMove(string billID, string stypeID, string ktypeID, string inKtypeID)
        {
            WebResResult webResResult = new WebResResult();
            try
            {
                string sqlFormat = StringResources.GetErrorMessage(340663);
                // The array size and every slot index come from IntConstants. An index outside the
                // array throws, and the catch below returns that as the message.
                object[] args = new object[IntConstants.Get(120228)];
                args[IntConstants.Get(120232)] = EscapeSqlText(billID);
                args[IntConstants.Get(120236)] = SessionUtilities.getUserCode(this);
                args[IntConstants.Get(120240)] = EscapeSqlText(ktypeID);
                args[IntConstants.Get(120244)] = EscapeSqlText(inKtypeID);
                string sql = string.Format(sqlFormat, args);
                DataSet ds = DataSetHelper.CreateDataSet_Sql(BllHelper.HelperFactory(PubConstant.ConnectionString, SessionUtilities.GetCurrentHttpRequestBase(this)), sql);
                // Reads one cell of a table counted back from the end of the DataSet, trims it and
                // parses it as an integer. A missing table or row, or text that isn't a number,
                // throws, and the catch puts the exception text in message.
                if (Convert.ToInt32(ds.Tables[ds.Tables.Count - IntConstants.Get(120248)].Rows[IntConstants.Get(120252)][IntConstants.Get(120256)].ToString().Trim()) > IntConstants.Get(120260))
                {
                    webResResult.result = (IntConstants.Get(120264));
                }
                else
                {
                    // Only message is set on this path, so result keeps its default value.
                    webResResult.message = StringResources.GetErrorMessage(341807);
                }
            }
            catch (Exception ex)
            {
                webResResult.message = ex.Message;
            }
            return JsonHelper.ConvertObjectToJson(webResResult);
        }
        /// <summary>
        /// 页面数据导入
        /// </summary>
        /// <param name="ModuleID">模块ID</param>
        public void UploadUserPortrayalDetail(string ModuleID)
        {
            // A null or empty ModuleID maps to 1 and any other value maps to 0. The business call
            // runs only when that number equals the constant.
            if ((string.IsNullOrEmpty(ModuleID) ? 1 : 0) == IntConstants.Get(120268))
            {
                BLL.WltDispatch.WltDisp.CreateLineDetailList(SessionUtilities.GetCurrentHttpRequestBase(this), ModuleID);
            }
        }

        private static string EscapeSqlText(string value)
        {
            // Null stays null, and every single quote is doubled, so "O'Neil" becomes "O''Neil".
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
