/*
 * Serves the promotion gift pages: its actions read promotion ticket types and gift lists, change
 * quantities and fields, delete entries and import giving data. Nearly every action passes its
 * arguments plus this.getDBConn() to a method on Editions.Web() or bBillTypeId and runs no SQL
 * itself. Read actions return JSON text, either an AjaxTableResult serialized with Json.NET or
 * DataToJson output. Write actions map the returned bool to StaticResource.SaveSuccessContext or
 * SaveFailureContext. Empty bill IDs fall back to the logged-in user's ID.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Data;
using Newtonsoft.Json;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.SessionState;
using System.Web.Http;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 控制器类
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 读取票类返回json
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPtypeByPtypeID()
        {
            // The type ID comes from the controller's btypeid member, not from the request, and an
            // empty result table yields an empty response body.
            DataTable DT = Editions.Web().GetPtypeByPtypeID(this.btypeid, this.getDBConn());
            string strJson = "";
            if (DT.Rows.Count > 0)
            {
                strJson = DataToJson.DataTableToJson(DT);
            }
            return this.Content(strJson);
        }
        /// <summary>
        /// 读取活动返回json
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPeriodPromoPtype(string btypeid, string billNid, int pagesize, int page, string BillType)
        {
            // An empty bill ID falls back to the current user's ID, the same default used by
            // SavePromoGive and delPromoPtype_List.
            if (string.IsNullOrEmpty(billNid))
                billNid = this.userid;
            if (string.IsNullOrEmpty(BillType))
                BillType = this.usertype;
            DataTable DT = bBillTypeId.GetPromoptype(this.getDBConn(), billNid, this.acctid);
            foreach (DataRow dr in DT.Rows)
            {
                // A DBNull cell also prints as an empty string, so rows with no quantity get zero
                // in qtyqty, iscshould and payqty before serialization, and the client sees
                // numbers instead of nulls.
                if (string.IsNullOrWhiteSpace(dr["qtyqty"].ToString()))
                {
                    dr["qtyqty"] = 0;
                    dr["iscshould"] = 0;
                    dr["payqty"] = 0;
                }
            }

            AjaxTableResult<object> ajaxTable = new AjaxTableResult<object>();
            ajaxTable.rows = DT;
            // The total here is the number of rows returned, whereas SavePromoGive takes its total
            // from the count filled by the data call.
            ajaxTable.total = DT.Rows.Count;
            ajaxTable.success = true;

            return this.Content(JsonConvert.SerializeObject(ajaxTable));
        }

        /// <summary>
        /// The result depends on both config values: ProgramClass "2" needs SolutionClass 1, "3"
        /// needs 3, and any other ProgramClass needs 0. For example, ProgramClass "3" with
        /// SolutionClass 0 gives false.
        /// </summary>
        private bool isHHorERPorA8()
        {
            bool isHHorERPorA8 = ConfigCSharpCodeHelper.SolutionClass == 0;
            if (ConfigCSharpCodeHelper.ProgramClass == "2")
            {
                isHHorERPorA8 = ConfigCSharpCodeHelper.SolutionClass == 1;
            }
            else if (ConfigCSharpCodeHelper.ProgramClass == "3")
            {
                isHHorERPorA8 = ConfigCSharpCodeHelper.SolutionClass == 3;
            }
            return isHHorERPorA8;
        }

        /// <summary>
        /// 获取活动赠送类
        /// </summary>
        /// <returns></returns>
        public ActionResult SavePromoGive(string btypeid, string billNid, int pagesize, int page, string billType)
        {
            if (string.IsNullOrEmpty(billNid))
                billNid = this.userid;

            Int32 RowCount = 0;
            // RowCount starts at 0 and is filled by the call through ref. RowCount, not
            // DT.Rows.Count, becomes the total sent to the grid.
            DataTable DT = Editions.Web().SavePromoGive(ref RowCount, btypeid, billNid, pagesize, page, this.getDBConn(), billType, this.useriscs);



            AjaxTableResult<object> ajaxTable = new AjaxTableResult<object>();
            ajaxTable.rows = DT;
            ajaxTable.total = RowCount;
            ajaxTable.success = true;

            return this.Content(JsonConvert.SerializeObject(ajaxTable));
        }

        /// <summary>
        /// 删除促销票类
        /// </summary>
        /// <returns></returns>
        public ActionResult delPromoPtype_List(string typeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
                billnumberid = this.userid;

            // The user name and useriscs flag go with the delete, and the client receives only one
            // of the two save messages.
            if (Editions.Web().delPromoPtype_List(typeid, billnumberid, this.getDBConn(), this.username, this.useriscs))
            {
                return this.Content(StaticResource.SaveSuccessContext);
            }
            else
            {
                return this.Content(StaticResource.SaveFailureContext);
            }
        }

        /// <summary>
        /// 促销类型-赠送方式-从ERP导入
        /// </summary>
        /// <returns></returns>
        public ActionResult WaysOfGiving()
        {
            ViewBag.acctid = this.acctid;
            ViewBag.ProgramClass = ConfigCSharpCodeHelper.ProgramClass;
            ViewBag.isHHorERPorA8 = this.isHHorERPorA8();
            return View();
        }
        /// <summary>
        /// 促销类型-赠送方式-导入
        /// </summary>
        /// <returns></returns>
        public ActionResult ImportWaysOfGivingData(string staDate, string endDate)
        {
            // The date strings are passed on unparsed, so the import method decides which formats
            // it accepts.
            bool b = Editions.Web().ImportWaysOfGivingData(this.userid, staDate, endDate, this.getDBConn());
            string aa = "";
            if (b == false)
            {
                aa = StaticResource.SaveFailureContext;
            }
            else
            {
                aa = StaticResource.SaveSuccessContext;
            }

            return this.Content(aa);
        }
        /// <summary>
        /// 修改票类数量
        /// </summary>
        /// <returns></returns>
        public ActionResult SetPtypeqty(string pqty, string billnumberid)
        {
            bool b = Editions.Web().SetPtypeqty(pqty, billnumberid, this.getDBConn());
            string aa = "";
            if (b == false)
            {
                aa = StaticResource.SaveFailureContext;
            }
            else
            {
                aa = StaticResource.SaveSuccessContext;
            }
            return this.Content(aa);
        }

        /// <summary>
        /// 读取促销活动列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, string saleitemid, string promoName)
        {
            Int32 RowCount = 0;
            DataTable dt = Editions.Web().GetPromoGive(ptypeId, strDateLD, endDateLD, strDateCX, endDateCX, saleitemid, promoName, pageSize, page, ref RowCount, this.getDBConn());
            // Unlike the other readers, this returns DataToJson output with RowCount as the total,
            // not an AjaxTableResult.
            return this.Content(DataToJson.DataTableToJson(dt, RowCount));
        }

        /// <summary>
        /// 修改送出数量
        /// </summary>
        /// <returns></returns>
        public ActionResult SetQty(string qty)
        {
            bool b = Editions.Web().SetQty(qty, this.getDBConn(), this.useriscs);
            string aa = "";
            if (b == false)
            {
                aa = StaticResource.SaveFailureContext;
            }
            else
            {
                aa = StaticResource.SaveSuccessContext;
            }
            return this.Content(aa);
        }

        /// <summary>
        /// 总公司-单位管理-账套设置-点击新增赠送方式
        /// </summary>
        /// <returns></returns>
        public ActionResult NewWaysOfGiving()
        {
            return View();
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public ActionResult SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2)
        {
            // Two name/value pairs are passed so that one call can change two fields of the entry
            // named by typeid.
            bool b = Editions.Web().SetPromoptype_List(typeid, fieldValue, fieldName, fieldValue2, fieldName2, this.getDBConn(), this.username, this.useriscs);
            string aa = "";
            if (b == false)
            {
                aa = StaticResource.SaveFailureContext;
            }
            else
            {
                aa = StaticResource.SaveSuccessContext;
            }
            return this.Content(aa);
        }
    }



}
