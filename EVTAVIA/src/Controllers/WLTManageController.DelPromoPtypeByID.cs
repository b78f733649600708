/*
 * Deletes promotional price-type entries and answers with a JSON result string, code 301 on
 * success and 302 on failure. If the request has a qixian field, type ids come from the uid JSON
 * array and SQL runs directly; otherwise PromoPtypeBLL handles the single typeid.
 */
using BLL;
using DBUtility;
using Model;
using Newtonsoft.Json;
using System;
using System.Web.Http;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 移除优惠报价返回
        /// </summary>
        public ActionResult DelPromoPtypeByID(string typeid, string billnumberid,string billType)
        {
            // A missing bill number or bill type falls back to the qixian value.
            if (string.IsNullOrEmpty(billnumberid)) billnumberid = Request["qixian"];
            if (string.IsNullOrEmpty(billType)) billType = Request["qixian"];

            if (!string.IsNullOrEmpty(Request["qixian"]))
            {
                // uid must hold a JSON array of objects that each have a typeid.
                dynamic rows = JsonConvert.DeserializeObject(Request["uid"]);
                typeid = "";
                for (int j = 0; j < rows.Count; j++)
                {
                    // Each id is quoted, with inner quotes doubled, and ids are joined by commas,
                    // so A and O'B give 'A','O''B'; an empty array leaves typeid empty.
                    if (j == rows.Count - 1)
                    {
                        typeid += "'" + rows[j]["typeid"].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        typeid += "'" + rows[j]["typeid"].ToString().Replace("'", "''") + "'" + ",";
                    }
                }
                DbHelperSQL db = new DbHelperSQL(PubConstant.ConnectionString, CusNo);
                string sql = "select @result=dbo.promo_del_ptype(@typeid,@billnumberid,@cusno,@offerid,@billtype,@opermission)";
                object[] args = new object[4];
                args[0] = typeid;
                args[1] = (billnumberid ?? "").Replace("'", "''");
                args[2] = (billType ?? "").Replace("'", "''");
                args[3] = UserId;
                // Success requires more than zero affected rows.
                if (db.ExecuteSql(string.Format(sql, args)) > 0)
                {
                    return Content(WLTJsonPageResult.resultString("301", "数据删除成功"));
                }
                else
                {
                    return Content(WLTJsonPageResult.resultString("302", "数据删除失败"));
                }
            }
            else
            {
                return new PromoPtypeBLL(DbName).DelPromoPtypeByID(typeid, billnumberid, CusNo, billType, UserId) ? Content(WLTJsonPageResult.resultString("301", "数据删除成功")) : Content(WLTJsonPageResult.resultString("302", "数据删除失败"));
            }
        }
    }
}
