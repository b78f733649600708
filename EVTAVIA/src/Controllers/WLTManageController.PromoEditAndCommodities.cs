/*
 * Serves the admin pages for promotion bills and commodity data. It saves new or edited
 * promotions, renders views, returns promotion types, commodity trees and paged commodity lists as
 * JSON, generates a bill number, and stores stock warning thresholds. Most actions read the login
 * ticket from the request for the database name and user, then hand the work to static WLTManage
 * and WLTSystem helpers. SaveAddOrEditPromo checks the bill's state before saving and calls
 * PromoStateId only after a save succeeds. Results go back to the client as strings through
 * Content.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using WLTGJ.DBUtility;
using System.Data.Common;
using System.Web.UI.WebControls;
using System.Net.Http;
using DBUtility;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 添加修改促销活动
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="saleitem"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <returns></returns>
        public ActionResult SaveAddOrEditPromo(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname,
            string rsRemark, string billNid, string billnumberId, string type, string sumqty, string giveqty)
        {
            // Neither state check saves anything. Each one returns its own JSON message, and
            // ExitCheckState is asked first, so when both would match, JSON_PROMOTIONED wins.
            if (WLTManage.ExitCheckState(LoginTicket.Read(this.Request).DbName, LoginTicket.Read(this.Request).UserId, billnumberId, this.CheckCommitType, LoginTicket.Read(this.Request).UserName))//判断是否已审核
            {
                return Content(JSON_PROMOTIONED);
            }
            else if (WLTManage.CheckState(LoginTicket.Read(this.Request).DbName, billnumberId, LoginTicket.Read(this.Request).UserId, this.CheckCommitType, LoginTicket.Read(this.Request).UserName))//判断是否已终审 审核 作废
            {
                return Content(JSON_CHECK); ;
            }
            else if (type.Equals(JSON_TYPE1))
            {
                // For JSON_TYPE1 the program code sent to AddOrEditPromo is built here and takes
                // the place of billNid. It stays empty when the local-info table has no rows.
                string programa = string.Empty;
                DataTable dataTable = WLTSystem.GetLocalInfo(LoginTicket.Read(this.Request).DbName, WLTCenter.TableType.PMLocal, LoginTicket.Read(this.Request).UserId);
                string sTS, sNo;
                DateTime day;
                string startMonth;
                // The StartD column is used only when a row exists and its PMStartD column is not
                // empty. Otherwise the current month, formatted as yyyy-MM, is used.
                if (dataTable.Rows.Count > 0 && !Str.ObjectToStr(dataTable.Rows[0][WLTCenter.Local.PMStartD]).Equals(""))
                {
                    startMonth = Str.ObjectToStr(dataTable.Rows[0][WLTCenter.Local.StartD]);
                }
                else
                {
                    day = DateTime.Now;
                    startMonth = day.ToString("yyyy-MM");
                }
                sTS = startMonth;
                sNo = string.Empty;

                // When sTS equals this resource string, sNo stays empty.
                if (sTS != StringResources.GetErrorMessage(66866))
                {
                    // The code expects the year in the first four characters and the month from
                    // index 5 onward, as in yyyy-MM. A shorter string makes Substring throw, and a
                    // non-numeric month makes int.Parse throw; neither is caught here.
                    string year = sTS.Substring(0, 4);
                    int month = int.Parse(sTS.Substring(5));
                    string dst = year;
                    day = DateTime.Now;
                    // When the year matches the current time formatted by the resource pattern,
                    // the month is raised by one and appended to the year. Otherwise sNo is built
                    // from the current time plus a fixed resource suffix.
                    if (dst.Equals(day.ToString(StringResources.GetErrorMessage(72835))))
                    {
                        month += 1;
                        sNo = year + month.ToString(StringResources.GetErrorMessage(593084));
                    }
                    else
                    {
                        day = DateTime.Now;
                        sNo = day.ToString(StringResources.GetErrorMessage(72835)) + StringResources.GetErrorMessage(593101);
                    }
                }

                // A prefix is added only when local info exists, so with no rows programa is still
                // empty even if sNo was filled.
                if (dataTable.Rows.Count > 0)
                {
                    programa = StringResources.GetErrorMessage(593118) + sNo;
                }
                // This call matches the JSON_TYPE2 branch except that programa goes in billNid's
                // position. A false result becomes a JSON error, and state is not updated.
                bool flg = WLTManage.AddOrEditPromo(LoginTicket.Read(this.Request).DbName, check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, programa, billnumberId, LoginTicket.Read(this.Request).UserName, LoginTicket.Read(this.Request).UserId, sumqty, giveqty, this.CheckCommitType, LoginTicket.Read(this.Request).UserName);
                if (!flg)
                {
                    return Content(JSON_ERROR(new Exception("Save failed.")));
                }
                // The bill state is updated only after AddOrEditPromo reports success.
                WLTManage.PromoStateId(this, billnumberId, this.CheckCommitType);
                return Content(JSON_SUCCESS);
            }
            else if (type.Equals(JSON_TYPE2))
            {
                bool flg = WLTManage.AddOrEditPromo(LoginTicket.Read(this.Request).DbName, check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, LoginTicket.Read(this.Request).UserName, LoginTicket.Read(this.Request).UserId, sumqty, giveqty, this.CheckCommitType, LoginTicket.Read(this.Request).UserName);
                if (!flg)
                {
                    return Content(JSON_ERROR(new Exception("Save failed.")));
                }
                WLTManage.PromoStateId(this, billnumberId, this.CheckCommitType);
                return Content(JSON_SUCCESS);
            }
            // Reached when type matches neither constant. A null type fails earlier, at
            // type.Equals, with a NullReferenceException.
            return Content(JSON_TYPELOST);
        }

        /// <summary>
        /// 调到促销活动创建页面
        /// </summary>
        /// <returns></returns>
        public ActionResult V_NewPromotionType()
        {
            return View();
        }

        /// <summary>
        /// render 促销活动类型
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPTypeByUserSelect()
        {
            try
            {
                // pid is read straight from the request values. Any exception from the lookup or
                // the serialization is returned as a JSON error instead of being thrown.
                return Content(DataToJson.Json(Singletons.WLTManage.GetPTypeByUserSelect(LoginTicket.Read(this.Request).DbName, Request["pid"], LoginTicket.Read(this.Request).UserId)));
            }
            catch (Exception err)
            {
                return Content(JSON_ERROR(err));
            }
        }

        /// <summary>
        /// 获取营销活动编号ID递增
        /// </summary>
        /// <returns></returns>
        public string GetFixed()
        {
            DataTable dataTable = new DataTable();
            string sheetId = "BM";
            string serNumber = "BM";
            // string.Format gets no arguments here, so the resource string is used as it stands.
            // It runs as a stored procedure with no parameters.
            string sSQL = string.Format(StringResources.GetErrorMessage(597051));
            var e = DbContext.New(LoginTicket.Read(this.Request).DbName);
            try
            {
                dataTable = e.ExecuteTable(sSQL, null, null, null, CommandType.StoredProcedure);
                // Columns 0 and 1 of the first row are joined. With no rows the defaults give
                // "BMBM".
                if (dataTable.Rows.Count >= 1)
                {
                    sheetId = Str.ObjectToStr(dataTable.Rows[0][0]);
                    serNumber = Str.ObjectToStr(dataTable.Rows[0][1]);
                }
            }
            finally
            {
                // Disposing in finally releases the context even when ExecuteTable throws. The
                // exception itself still propagates to the caller.
                if (e != null)
                {
                    e.Dispose();
                }
            }
            // The result is serialized as a JSON string literal, so it is sent with its
            // surrounding quotes, for example "BMBM" in quotes.
            return JsonConvert.SerializeObject(sheetId + serNumber);
        }

        /// <summary>
        /// 商品资料添加商品
        /// </summary>
        /// <returns></returns>
        public ActionResult CommodityInformation()
        {
            return View();
        }

        public ActionResult CommoditiesTreeList()
        {
            string commodityFType = "";
            // The SelFType filter is applied only when ShowLimit is exactly the string "true". Any
            // other value, or a missing one, leaves the filter empty.
            if (CString.ObjToStr(this.Request.Form["ShowLimit"]) == "true")
            {
                commodityFType = CString.ObjToStr(this.Request.Form["SelFType"]);
            }
            return Content(DataToJson.Json(Singletons.WLTManage.GetCommoditiesTreeList(LoginTicket.Read(this.Request).DbName, LoginTicket.Read(this.Request).UserId, LoginTicket.Read(this.Request).ZtCode, commodityFType)));
        }

        /// <summary>
        /// 读取商品资料列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetCommoditiesTableTableList(int page, int pagesize)
        {
            try
            {
                int totalNumber = 0;//总数
                DataSet paraDs = new DataSet();
                // Tables[1] of this DataSet is passed below. If the set has fewer than two tables,
                // the indexer throws and the catch returns a JSON error.
                paraDs = WLTManage.GetPromotionYear(LoginTicket.Read(this.Request).DbName);
                // totalNumber is filled through ref with the full match count. The filter string
                // takes the form ";rdate=value;", using the StartDate query value.
                DataTable dataTable = WLTManage.GetCommoditiesTableTableList(LoginTicket.Read(this.Request).DbName,
                    page,
                    pagesize,
                    ref totalNumber,
                    LoginTicket.Read(this.Request).UserId,
                    "ds_pm.",
                    String.Format(";rdate={0};", Util.GetQueryString("StartDate")),
                    IdGId,
                    paraDs.Tables[1],
                    "");

                // recordsTotal carries the total count from the ref argument, while data holds
                // only the requested page.
                AjaxTableResult<object> data = new AjaxTableResult<object>();
                data.data = dataTable;
                data.recordsTotal = totalNumber;
                data.state = true;
                return Content(JsonConvert.SerializeObject(data));
            }
            catch (Exception exc)
            {
                return Content(JSON_ERROR(exc));
            }
        }

        public ActionResult SetStandard()
        {
            return View();
        }

        /// <summary>
        /// 保存商品库存预警线
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult SaveStockStandard(string value1, string value2, string typeid)
        {
            // A count above zero means the save succeeded. Zero or a negative count returns the
            // failure message.
            if (Singletons.WLTManage.SaveStockStandard(LoginTicket.Read(this.Request).DbName, value1, value2, typeid, LoginTicket.Read(this.Request).UserId) > 0)
            {
                return Content(JSON_STANSUCCESS);
            }
            return Content(JSON_STANFAILD);
        }
    }
}
