/*
 * Deletes promo stock rows for a bill in one of two ways: a direct SQL delete over a JSON list of
 * customer ids, or a call to PromoStockBLL. A missing bill number or bill type is read from the
 * request's "t" and "type" values. The direct path answers "1" or "0", and the other path answers
 * "true" or "false".
 */
using System;
using System.Web.Mvc;
using BLL;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region BurgeinManage
        /// <param name="billnumberid">单号</param>
        /// <param name="billType">单据类型</param>
        public ActionResult DelPromoStockByID(string typeid, string billnumberid, string billType)
        {
            if (string.IsNullOrEmpty(billnumberid))
                billnumberid = Request["t"];
            if (string.IsNullOrEmpty(billType))
                billType = Request["type"];

            // A non-empty "del" value chooses the direct SQL path; otherwise the typeid argument
            // goes to the BLL unchanged.
            if (!string.IsNullOrEmpty(Request["del"]))
            {
                dynamic company = JsonConvert.DeserializeObject(Request["id"]);
                typeid = "";
                // Builds a quoted, comma-separated list with single quotes doubled, so ids a and
                // b'c give 'a','b''c'. An empty array leaves typeid empty.
                for (int i = 0; i < company.Count; i++)
                {
                    if (i == company.Count - 1)
                        typeid += "'" + company[i]["id"].ToString().Replace("'", "''") + "'";
                    else
                        typeid += "'" + company[i]["id"].ToString().Replace("'", "''") + "'" + ",";
                }
                DbHelperSQL db = new DbHelperSQL(PubConstant.ConnectionString, this.DbName);
                string sql = "delete from co16 where truse = 0 and Cust_id in ({0}) "
                    + " and t = '{1}' and type = '{2}' and u = '{3}' ";
                object[] args = new object[4];
                args[0] = typeid;
                args[1] = (billnumberid ?? "").Replace("'", "''");
                args[2] = (billType ?? "").Replace("'", "''");
                args[3] = this.OperatorID;
                // Answers "1" only when at least one row was deleted.
                if (db.ExecuteSql(string.Format(sql, args)) > 0)
                {
                    return Json("1");
                }
                else
                {
                    return Json("0");
                }
            }
            else
            {
                return new PromoStockBLL(this.MOperator).DelPromoStockByID(typeid, billnumberid, this.DbName, billType, this.OperatorID)
                    ? Json("true")
                    : Json("false");
            }
        }
        #endregion
    }
}
