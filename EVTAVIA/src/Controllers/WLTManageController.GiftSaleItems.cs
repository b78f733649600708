/*
 * Gift-list support actions that query and delete direct-sale records by building SQL text from
 * request and session values. GetBillSaleItem and GetSaleTypeTab build their filter the same way:
 * a first value adds an escaped condition, or a fixed fragment when it is empty, and a second
 * value, when present, replaces the whole filter. DeleteBillSaleItem refuses to delete a record
 * that os100 still references. EscapeSqlValue is the shared step that doubles single quotes in the
 * session and parameter strings placed in these filters.
 */
using System;
using System.Globalization;
using Model;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BLL;
using System.ServiceModel;
using System.Data;
using DBUtility;
using System.Web.UI;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        ////////赠品////////////后台直接销售查询，主要供赠品列表的添加页面调用
        public ActionResult GetBillSaleItem(int pageSize, int page)
        {
            try
            {
                string strWhere = "";
                if (!string.IsNullOrEmpty(Convert.ToString(Session["RI"])))
                {
                    strWhere = strWhere + CommConst.where_newunion + EscapeSqlValue(Session["RI"]) + " in(100os) ";
                }
                else
                {
                    strWhere = strWhere + " os100;o";
                }
                if (!string.IsNullOrEmpty(Convert.ToString(Session["May11ViewOrderCost"])))
                {
                    // This is an assignment, not an append, so when this session value is set the
                    // filter built above is discarded.
                    strWhere = CommConst.whereSyspublisher0 + EscapeSqlValue(Session["May11ViewOrderCost"]) + "0";
                }
                // The whole matching set is loaded only to count it, and this count is returned
                // beside the page rows as the overall total.
                int recordCount = new DbHelperSQL().Query(" os100;voucherid" + strWhere).Tables[0].Rows.Count;
                DbHelperSQL db = new DbHelperSQL();
                // The paged query is these eleven pieces joined in order; the filter appears three
                // times, and page and size enter as integer text.
                String[] strParams = new String[11];
                strParams[0] = "*";
                strParams[1] = pageSize.ToString();
                strParams[2] = " os100;voucherid";
                strParams[3] = strWhere;
                strParams[4] = reorder_desc;
                strParams[5] = page.ToString();
                strParams[6] = " os100;voucherid";
                strParams[7] = strWhere;
                strParams[8] = " os100;";
                strParams[9] = strWhere;
                strParams[10] = ")";
                DataTable res = db.Query(string.Concat(strParams)).Tables[0];
                return Json(DataToJson.DataTableToJson(res, recordCount));
            }
            catch (Exception ex)
            {
                // A failure returns only the exception message as JSON, not a table.
                return Json(ex.Message);
            }
        }

        public string GetSaleTypeTab(string giftType, string typeid)
        {
            String filterWhere = "";
            if (!string.IsNullOrEmpty(giftType))
            {
                filterWhere = filterWhere + CommConst.where_newunion + EscapeSqlValue(giftType) + " in(100os) ";
            }
            else
            {
                filterWhere = filterWhere + " os100;o";
            }

            if (!string.IsNullOrEmpty(typeid))
            {
                // As above, a type id replaces the giftType filter instead of narrowing it.
                filterWhere = CommConst.whereSyspublisher0 + EscapeSqlValue(typeid) + "0";
            }

            String strWhere = CommConst.where110os + filterWhere + CommConst.where30os;
            DbHelperSQL db = new DbHelperSQL();
            return JsonConvert.SerializeObject(db.ExecuteDataTable(strWhere));
        }
        ////////赠品////////////后台直接销售更新，主要供赠品列表的添加页面调用
        public string DeleteBillSaleItem(string sysID)
        {
            WebResResult wrr = new WebResResult();
            
            try
            {
                // Parsing to long and printing it back with the invariant culture lets only
                // integer text reach the SQL; any other text throws, and its message becomes msg.
                string sysIdValue = long.Parse(sysID, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                // A matching os100 row blocks the delete and yields "-1"; if the delete then
                // touches no row, msg is "-2021".
                if (new DbHelperSQL().Query("select sysid from os100 where sysid=" + sysIdValue + "").Tables[0].Rows.Count > 0)
                {
                    wrr.msg = "-1";
                }
                else if (new DbHelperSQL().ExecuteSql("delete from osVoucher where sysid=" + sysIdValue + "") > 0)
                {
                    wrr.result = 1;
                    wrr.msg = "1";
                }
                else
                {
                    wrr.msg = "-2021";
                }
            }
            catch (Exception ex)
            {
                wrr.msg = ex.Message;
            }
            return JsonConvert.SerializeObject(wrr);
        }

        private static string EscapeSqlValue(object value)
        {
            // Convert.ToString turns a null value into an empty string, and doubling quotes keeps
            // the value inside a single-quoted literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
