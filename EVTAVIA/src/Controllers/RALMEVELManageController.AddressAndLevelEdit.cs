/*
 * Serves the customer-map and customer-category pages: it exports customer addresses to an .xls
 * download, saves or removes geocoded coordinates, and pages, adds and edits category levels. Each
 * action reads request values, passes them with the current ViewBaseUser.UserToken to a service or
 * businessLogic call, and turns the result into a file or a JSON reply. Outcomes, including caught
 * exceptions, come back as plain message strings inside normal JSON responses rather than error
 * statuses.
 */
using BLL;
using DBUtility;
using Model;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Mvc;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {

        #region Excel 导出

        /// <summary>
        /// Builds an in-memory legacy .xls workbook with one sheet: a header row at row 0, then one
        /// row per record. Every cell is written as text from the column's ToString, so numeric IDs
        /// arrive as strings.
        /// </summary>
        public FileResult GetBtypecuslodeExcel()
        {
            DataTable dtBtype = Services.CustomerDistribution.GetAssemblyCustomerLinkDistribution(ViewBaseUser.UserToken);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("客户地图定位");

            IRow headRow = sheet.CreateRow(0);
            headRow.CreateCell(0).SetCellValue("ID");
            headRow.CreateCell(1).SetCellValue("客户名称");
            headRow.CreateCell(2).SetCellValue("联系人");
            headRow.CreateCell(3).SetCellValue("地址");


            for (int i = 0; i < dtBtype.Rows.Count; i += 1)
            {
                // Offset by one because row 0 holds the header, so the first record (i = 0) goes
                // to sheet row 1.
                IRow row = sheet.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue(dtBtype.Rows[i]["TypeID"].ToString());
                row.CreateCell(1).SetCellValue(dtBtype.Rows[i]["FullName"].ToString());
                row.CreateCell(2).SetCellValue(dtBtype.Rows[i]["contacttofirst"].ToString());
                row.CreateCell(3).SetCellValue(dtBtype.Rows[i]["addr"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            // Rewinds the stream after writing so the File result reads the workbook from its
            // first byte; left at the end, the download would be empty.
            long kl = ms.Seek(0, SeekOrigin.Begin);
            // The download name is the sheet title plus .xls, which matches the HSSF (Excel
            // 97-2003) format written above.
            return File(ms, "application/vnd.ms-excel", "客户地图定位" + ".xls");
        }

        #endregion

        // GET: RALMEVELManage
        public ActionResult ShowMap()
        {
            // Request values are handed to the view unchanged, with no parsing or checks.
            ViewBag.customers = Request["customers"];
            ViewBag.customers_addr = Request["customers_addr"];
            return View();
        }

        /// <summary>
        /// 保存单个客户的地址解析结果
        /// </summary>
        /// <returns></returns>
        public ActionResult SingleAddressResolution()
        {
            try
            {
                string resolution = Request["HalfSingleBuilt"];
                string longitude = Request["Longitude"];
                string latitude = Request["Latitude"];
                // All three values must be non-empty; otherwise nothing is saved and the
                // incomplete-parameters message is returned.
                if (!string.IsNullOrEmpty(resolution) && !string.IsNullOrEmpty(longitude) && !string.IsNullOrEmpty(latitude))
                {
                    // Works as an upsert: if the key already exists (count > 0), the coordinates
                    // are updated, otherwise a new record is added. In both branches a return of 0
                    // or less is reported as a save failure.
                    if (Services.CustomerDistribution.ExistsAddressResolution(resolution, ViewBaseUser.UserToken) > 0)
                    {
                        if (Services.CustomerDistribution.UpdateAddressResolution(resolution, longitude, latitude, ViewBaseUser.UserToken) > 0)
                        {
                            return Json("地址解析保存成功！");
                        }
                        return Json("地址解析保存失败！");
                    }
                    if (Services.CustomerDistribution.AddAddressResolution(resolution, longitude, latitude, ViewBaseUser.UserToken) > 0)
                    {
                        return Json("地址解析保存成功！");
                    }
                    return Json("地址解析保存失败！");
                }
                return Json("参数不完整，无法进行解析……");
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the services are returned as their message text in a normal
                // JSON reply.
                return Json(ex.Message);
            }
        }

        #region 移除已解析的文档
        /// <summary>
        /// 移除已解析的文档
        /// </summary>
        /// <returns></returns>
        public ActionResult RemoveResolution()
        {
            try
            {
                string resolution = Request["HalfSingleBuilt"];
                if (resolution != null && resolution != "")
                {
                    // Expects a JSON array of strings, such as ["A","B"]. Malformed JSON throws
                    // and is caught below, returning the exception message.
                    string[] tab = JsonConvert.DeserializeObject<string[]>(resolution);

                    if (tab.Length > 0)
                    {
                        #region 删除文件
                        // Null entries become empty strings and each single quote is doubled, so
                        // O'Neil becomes O''Neil. The items are then joined with ' as the quote
                        // character into the single string passed to the removal service.
                        tab = tab.Select(t => (t ?? "").Replace("'", "''")).ToArray();
                        string resultName = "";
                        resultName = FunRelatedBus.JsonToTabString<string>(tab,"'");
                        int count = 0;
                        // count is filled by the service through ref and shown to the client; a
                        // non-positive return falls through to the failure message.
                        if (Services.CustomerDistribution.RemoveAddressResolution(resultName, ref count, ViewBaseUser.UserToken) > 0)
                        {
                            return Json("删除成功行" + count.ToString() + "条");
                        }
                        #endregion
                        return Json("移除已解析的文档失败！");
                    }
                    return Json("解析文件有误，请重新选择！");
                }
                return Json("移除已解析的文档失败！");
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }
        #endregion

        public ActionResult BtypeLeveal()
        {
            return View();
        }

        /// <summary>
        /// 根据条件获取分类
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parID"></param>
        /// <returns></returns>
        public ActionResult GetBTypeLeveal(int pagesize, int page, string parID)
        {
            int total = 0;
            // total is set through the out parameter and sent back for the client's paging; page
            // and pagesize pass through unchanged.
            var dt = businessLogic.GetBTypeLevel(ViewBaseUser.UserToken, pagesize, page, parID, out total);
            var result = new AjaxTableResult<dynamic>();
            result.data = dt;
            result.success = true;
            result.total = total;
            // The result is serialized first and then passed to Json, so the client receives a
            // JSON string that contains the serialized table object.
            return Json(JsonConvert.SerializeObject(result));
        }


        /// <summary>
        /// 编辑或添加分类
        /// </summary>
        /// <returns></returns>
        public ActionResult EditOrAddBtypeLeveal()
        {
            return View();
        }


        /// <summary>
        /// 添加分类集合
        /// </summary>
        /// <param name="parentTypeID"></param>
        /// <param name="fullName"></param>
        /// <param name="userCode"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public ActionResult AddBtypeLeveles(string parentTypeID, string fullName, string userCode, string comment)
        {
            // userCode must not be null, since Replace is called on it directly. Spaces are
            // stripped before saving, so "A 01" is stored as "A01".
            return Json(businessLogic.AddBtypeLeveles(ViewBaseUser.UserToken, parentTypeID, fullName, userCode.Replace(" ", ""), comment));
        }

        /// <summary>
        /// 编辑分类集合
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="fullName"></param>
        /// <param name="userCode"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public ActionResult EditBtypeLeveles(string typeID, string fullName, string userCode, string comment)
        {
            // Applies the same space stripping as adding, so edited codes are stored in the same
            // form.
            return Json(businessLogic.EditBtypeLeveles(ViewBaseUser.UserToken, typeID, fullName, userCode.Replace(" ", ""), comment));
        }


        public ActionResult BackBtypeLevel(string parid)
        {
            // The business-layer result for the given parid is returned as JSON without further
            // handling.
            return Json(businessLogic.BackBtypeLevel(ViewBaseUser.UserToken, parid));
        }



    }
}
