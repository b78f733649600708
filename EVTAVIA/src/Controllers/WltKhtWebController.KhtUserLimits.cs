/*
 * Builds SQL text from SqlHelper format templates, fills it with single-quote-doubled request
 * values and current timestamps, and runs it through DropDownListHelper.NoQueryStatement on the
 * caller's database context, turning the outcome into an APIResult string. Both limit handlers
 * first run an option statement keyed by the user ID, then one second statement whose template
 * depends on which fields are present. The address lookup binds its user ID as a SqlParameter, and
 * the ordering-unit lookup hands its work to CustomerType. Any exception becomes a Failed result
 * carrying the exception message.
 */
using System;
using System.Data;
using BLL;
using Model;
using System.Net.Http;
using System.Web.Http;
using DBUtility;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace EVTAVIA.Controllers
{
    public partial class WltKhtWebController : BaseController
    {
        /// <summary>
        /// 处理客户拜访消费额度的添加修改删除操作
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string HandleKHTUserLimit(Model.WltKhtModel.HandleKHTUserLimitModel model)
        {
            try
            {
                // strAPI stays empty when none of the branches below matches, and the method then
                // reports Success without running a second statement.
                string strOption = "";
                string strAPI = "";
                // An empty limit ID fills the select-option template with two values; otherwise
                // the update-option template also takes STime. The row count of this first
                // statement is ignored.
                if (string.IsNullOrEmpty(model.KHTUserLimitID))
                {
                    strOption = SqlHelper.GetSelectAPIOptionStr(SqlHelper.proc_CURD);
                    DateTime dt1 = DateTime.Now;
                    strOption = string.Format(strOption, SqlSafe(model.KHTUserID), StringHelper.DateTimeToLongString(dt1));

                    DropDownListHelper.NoQueryStatement(UserContext.GetDbContext(this), strOption);
                }
                else
                {
                    strOption = SqlHelper.GetUpdateAPIOptionStr(SqlHelper.proc_CURD);
                    DateTime dt1 = DateTime.Now;
                    strOption = string.Format(strOption, SqlSafe(model.KHTUserID), StringHelper.DateTimeToLongString(dt1), SqlSafe(model.STime));

                    DropDownListHelper.NoQueryStatement(UserContext.GetDbContext(this), strOption);
                }
                // A set STime wins regardless of the other fields. With STime empty, a limit ID
                // plus ETime picks the update-with-open template, and a limit ID with no ETime
                // picks the plain update template; with no limit ID nothing is chosen.
                if (!string.IsNullOrEmpty(model.STime))
                {
                    // Slot 2 is a placeholder that receives the timestamp next, so the array order
                    // must match the template's {0} to {4} positions: ETime, Amount, time, STime,
                    // user ID.
                    string[] strApp = new string[] { SqlSafe(model.ETime), SqlSafe(model.Amount), "", SqlSafe(model.STime), SqlSafe(model.KHTUserID) };
                    DateTime dt1 = DateTime.Now;
                    strApp[2] = StringHelper.DateTimeToLongString(dt1);
                    strAPI = string.Format(SqlHelper.GetSelectAPIStr(), strApp);
                }
                else if (string.IsNullOrEmpty(model.STime) && !string.IsNullOrEmpty(model.ETime) && !string.IsNullOrEmpty(model.KHTUserLimitID))
                {
                    // Here the timestamp goes last, in slot 3, after the limit ID.
                    string[] strApp = new string[] { SqlSafe(model.ETime), SqlSafe(model.Amount), SqlSafe(model.KHTUserLimitID), "" };
                    DateTime dt1 = DateTime.Now;
                    strApp[3] = StringHelper.DateTimeToLongString(dt1);
                    strAPI = string.Format(SqlHelper.GetUpdateWithOpenAPIStr(), strApp);
                }
                else if (string.IsNullOrEmpty(model.STime) && string.IsNullOrEmpty(model.ETime) && !string.IsNullOrEmpty(model.KHTUserLimitID))
                {
                    DateTime dt1 = DateTime.Now;
                    strAPI = string.Format(SqlHelper.GetUpdateAPIStr(), SqlSafe(model.Amount), SqlSafe(model.KHTUserLimitID), StringHelper.DateTimeToLongString(dt1));
                }

                if (string.IsNullOrEmpty(strAPI))
                {
                    return APIResult(ResultCode.Success);
                }
                // Success needs at least one affected row; zero rows gives Failed.
                if (DropDownListHelper.NoQueryStatement(UserContext.GetDbContext(this), strAPI) > 0)
                {
                    return APIResult(ResultCode.Success);
                }
                return APIResult(ResultCode.Failed);
            }
            catch (Exception ex)
            {
                return APIResult(ResultCode.Failed, ex.Message);
            }
        }
        /// <summary>
        /// 处理客户拜访消费额度的删除操作
        /// </summary>
        /// <param name="KHTUserID"></param>
        /// <returns></returns>
        public string HandleKHTUserLimitAll(string KHTUserID, string Type)
        {
            try
            {
                // Exactly "AddKHTUserLimitWeb" gives 1; any other value, null included, gives 4,
                // which fills slot 0 of the delete template.
                int Type1 = ((Type == "AddKHTUserLimitWeb") ? 1 : 4);
                string strOption = SqlHelper.GetSelectAPIOptionStr(SqlHelper.proc_CURD);
                DateTime dt1 = DateTime.Now;
                strOption = string.Format(strOption, SqlSafe(KHTUserID), StringHelper.DateTimeToLongString(dt1));

                // Same option statement as the add path in HandleKHTUserLimit, with its row count
                // ignored.
                DropDownListHelper.NoQueryStatement(UserContext.GetDbContext(this), strOption);

                string[] strApp = new string[] { Type1.ToString(), "", SqlSafe(KHTUserID) };
                DateTime dt2 = DateTime.Now;
                strApp[1] = StringHelper.DateTimeToLongString(dt2);
                string strAPI = string.Format(SqlHelper.GetDeleteAPIOptionStr(), strApp);

                if (DropDownListHelper.NoQueryStatement(UserContext.GetDbContext(this), strAPI) > 0)
                {
                    return APIResult(ResultCode.Success);
                }
                return APIResult(ResultCode.Failed);
            }
            catch (Exception ex)
            {
                return APIResult(ResultCode.Failed, ex.Message);
            }
        }

        //获取客户收货地址详细信息
        public string GetKHTUserAddressList(string KHTUserID)
        {
            try
            {
                DataTable dataTALLOT = new DataTable();
                SqlParameter[] pList = { new SqlParameter("@KHTUserID", KHTUserID) };
                // The appended AND clause only forms valid SQL if the template text already ends
                // in a WHERE condition.
                string wheresql = SqlHelper.GetSelectAPIOptionStr("KHTUserASDetail") + " and KHTUserID = @KHTUserID";
                using (DbContext dd = new DbContext(UserContext.GetDbContext(this)))
                {
                    // A null timeout is passed, leaving the choice to ExecuteSqlDataTable.
                    int? commandtimeout = null;
                    dataTALLOT = BLLCEManager.ExecuteSqlDataTable(dd, wheresql, pList, commandtimeout, CommandType.Text);
                }
                return APIResult(ResultCode.Success, "", dataTALLOT);
            }
            catch (Exception ex)
            {
                return APIResult(ResultCode.Failed, ex.Message);
            }
        }

        //获取联系单订货单位
        public string GetOrderingUnit(string PTypeID)
        {
            try
            {

                // Distco is converted with StringHelper.ToString and passed along with the product
                // type ID.
                DataTable DT = CustomerType.GetOrderingUnit(UserContext.GetDbContext(this), StringHelper.ToString(Distco), PTypeID);
                return APIResult(ResultCode.Success, "", DT);
            }
            catch (Exception ex)
            {
                return APIResult(ResultCode.Failed, string.Format("{0}", ex.Message));
            }

        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted literal in the templates,
        /// for example O'Neil becomes O''Neil. Null is returned as is, and string.Format renders a
        /// null argument as empty text.
        /// </summary>
        private static string SqlSafe(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
