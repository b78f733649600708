/*
 * Serves a shop's customer contact records to the client as JSON. It lists them a page at a time,
 * filtered by the logged-in user from the session, and adds or deletes single contacts. It can
 * also replace a user's contacts for one shop in a single transactional SQL batch, and render a
 * copy view. The session values USERID, shopnum and ShowFlag are shared across the actions and
 * decide filtering, login checks and the display flag returned to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Data;
using Model;
using System.Web.SessionState;
using DBUtility;
using System.Data.SqlClient;
using System.Configuration;

namespace EVTAVIA.Controllers
{
    public partial class ShopController: BaseController
    {
        /// <summary>
        /// 客戶路線聯絡人列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetCustomerLineList(int page, int pagesize)
        {
            try
            {
                // Each filter fragment starts with "and", so the paging query must already have a
                // condition for it to follow.
                StringBuilder stb = new StringBuilder();
                int records = 0;
                string num = Utils.ObjToStr(Session["USERID"]);
                string shopnum = Utils.ObjToStr(Session["shopnum"]);
                // A user id that converts to 0 lists every row with iftype 0; any other id also
                // restricts rows to those whose salenum matches @num.
                if (Utils.ObjToInt(num) == 0)
                {
                    stb.Append(" and iftype=0 ");
                }
                else
                {
                    stb.Append(" and salenum=@num AND iftype = 0 ");
                }
                // The shop number from the session is passed as the last argument, and records
                // receives the total row count for paging.
                DataTable dataTable = BLL.sys_customerLine.GetPage(Utils.ToInt(page), Utils.ToInt(pagesize), out records, stb.ToString(), shopnum);

                AjaxTableResult<object> result = new AjaxTableResult<object>();
                result.data = dataTable;
                result.showFlagBack = Utils.ObjToInt(Session["ShowFlag"]) == 1;
                // status carries the total record count, not a success code.
                result.status = records;
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(ExceptionMsgData(ex));
            }
        }
        /// <summary>
        /// 客戶路線聯絡人列表子項
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public String GetCustomerLineData(int page, int pagesize, string num)
        {
            // status starts as SUCCESS and is replaced only when an exception is caught.
            ResponseData msgData = new ResponseData();
            msgData.status = SUCCESS;
            try
            {
                StringBuilder stb = new StringBuilder();
                int records = 0;
                // An empty num filters on nobr '0' instead of binding @num.
                if (Utils.ObjToStr(num) == "")
                {
                    stb.Append(" and nobr='0'");
                }
                else
                {
                    stb.Append(" and nobr = @num ");
                }
                // The first argument is an offset rather than a page number, unlike
                // GetCustomerLineList: page 2 with pagesize 10 passes 20.
                DataTable dataTable = BLL.sys_customerLine.GetPage((page) * (pagesize), pagesize, out records, stb.ToString(), num);

                msgData.showFlagBack = (Utils.ObjToInt(Session["ShowFlag"]) == 1);
                msgData.total = records;
                msgData.data = dataTable;
                // Returns the serialized string itself, not an ActionResult.
                return JsonForObject(msgData);
            }
            catch (Exception ex)
            {
                msgData = ExceptionMsgData(ex);
                return JsonForObject(msgData);
            }
        }
        /// <summary>
        /// 單客戶操作客戶聯絡人
        /// </summary>
        /// <returns></returns>
        public ActionResult UpOrDownCustomer()
        {
#region//檢驗輸入數據

            try
            {
                // Rejects the request when the session user is missing or converts to 0, or when
                // Linkman or Tel is missing.
                if (Utils.ObjToStr(Session["USERID"]) == null || Utils.ObjToInt(Session["USERID"])==0
                    || Utils.ObjToStr(Request["Linkman"]) == null || Utils.ObjToStr(Request["Tel"]) == null)
                {
                    if (Utils.ObjToStr(Session["USERID"]) != null)
                    {
                        return Json(ErrorMsg(""));//异常
                    }
                    else
                    {
                        // "saleLogin" tells the client to log in again.
                        return Json(ErrorMsg("saleLogin"));//重新登陸
                    }
                }

                // Looks up an existing contact by shop number and contact name, so a duplicate
                // name in the same shop is refused.
                Model.sys_customerLine pOModel = BLL.sys_customerLine.GetModel(Utils.ObjToStr(Request.Params["shopnum"]), Utils.ObjToStr(Request.Params["Linkman"]));
                if (pOModel != null)
                {
                    return Json(ErrorMsg("联系人已存在！"));
                }
#endregion
                // Inserts with the session user plus the shopnum, Linkman, Tel and Emai request
                // values; more than 0 affected rows counts as added. Both outcomes are built with
                // ErrorMsg and differ only in the message text.
                if (BLL.sys_customerLine.InsertByShopnum(Utils.ObjToStr(Session["USERID"]), Utils.ObjToStr(Request.Params["shopnum"]), Utils.ObjToStr(Request.Params["Linkman"]), Utils.ObjToStr(Request.Params["Tel"]), Utils.ObjToStr(Request.Params["Emai"])) > 0)
                {
                    return Json(ErrorMsg("添加成功！"));
                }
                else
                {
                    return Json(ErrorMsg("添加失败！"));
                }
            }
            #region//异常捕抓
            catch (Exception ex)
            {
                return Json(ExceptionMsgData(ex));
            }
            #endregion
        }
        /// <summary>
        /// 添加批量客戶聯絡人，根據數據格式
        /// </summary>
        /// <returns></returns>
        public ActionResult SaveCustomerLodes()
        {
            // Created before the try block so that catch and finally can roll back and close it.
            DbContext dbContext = DBFactory.CreateDbContext(System.Data.SqlClient.SqlClientFactory.Instance, ConfigurationManager.AppSettings["SQLServerConnString"]);

            try
            {
                string num = Utils.ObjToStr(Session["USERID"]);
                string shopnum = Utils.ObjToStr(Request.Params["shopnum"]);
                string strSql = "";
                object[] objarr = new object[] { };
                // With no json value, the batch is only a select of the shop's rows, run with no
                // parameters.
                if (Utils.ObjToStr(Request["json"]) == "")
                {
                    strSql += (" select * from Sys_customerLine where shopnum='" + shopnum.Replace("'", "''") + "' ");
                }
                else
                {
                    string jsonstring = (Utils.ObjToStr(Request["json"]));
                    // Each semicolon-separated segment of json is a column list for one insert.
                    string[] jsonNames = jsonstring.Split(Convert.ToChar(";"));
                    // The user's existing rows for this shop are deleted in the same batch, so the
                    // inserts replace them.
                    strSql += "DELETE FROM Sys_customerLine WHERE nobr='" + num.Replace("'", "''") + "' and shopnum ='" + shopnum.Replace("'", "''") + "';";
                    for (int i = 0; i < jsonNames.Length; i++)
                    {
                        // A segment may contain only word characters, whitespace, commas and
                        // square brackets; any other segment rejects the whole save before SQL
                        // runs.
                        if (!Regex.IsMatch(jsonNames[i], @"^[\w\s,\[\]]*$"))
                        {
                            return Json(ErrorMsg("保存失败！"));
                        }
                        // The placeholder list comes from JsonHelper.MakeInStr, given i + 3 and
                        // the number of parameters gathered so far.
                        strSql += string.Format("insert into Sys_customerLine( {0} ) values( {1} ); ", jsonNames[i], JsonHelper.MakeInStr(i + 3, objarr.Length));
                        // Every segment appends the user id and shop number, so three segments
                        // give six parameters.
                        List<object> arrayList = objarr.ToList();
                        arrayList.Add(num);
                        arrayList.Add(shopnum);
                        objarr = arrayList.ToArray();
                    }
                }
                // The whole batch runs under this transaction.
                IDbTransaction idbTran = dbContext.GetTran();
                // A negative result is treated as failure and the batch is rolled back.
                if (dbContext.ExecuteNonQuery(strSql, objarr, idbTran, 0, System.Data.CommandType.Text) < 0)
                {
                    dbContext.RollbackTran();
                    return Json(ErrorMsg("保存失败！"));
                }
                //提交事务
                if (dbContext.TranIsNotNull())
                {
                    // Commits only when a transaction is open.
                    dbContext.CommitTran();
                }
                return Json(ErrorMsg("保存成功！"));
            }
            #region//异常捕抓
            catch (Exception ex)
            {
                // Rolls back only if a transaction exists, since the exception may occur before
                // GetTran runs.
                if (dbContext.TranIsNotNull())
                {
                    dbContext.RollbackTran();
                }
                return Json(ExceptionMsgData(ex));
            }
            #endregion
            finally
            {
                // Closes the context on every path, including early returns.
                if (dbContext != null)
                    dbContext.Close(); 
            }

        }

        /// <summary>
        /// 刪除批量客戶聯絡人
        /// </summary>
        /// <returns></returns>
        public ActionResult DelCustomerLode()
        {

            try
            {
                // Same login check as UpOrDownCustomer, without checks on the request fields.
                if (Utils.ObjToStr(Session["USERID"]) == null || Utils.ObjToInt(Session["USERID"]) == 0)
                {
                    if (Utils.ObjToInt(Session["USERID"]) > 0)
                    {
                        return Json(ErrorMsg(""));//异常
                    }
                    else
                    {
                        return Json(ErrorMsg("saleLogin"));//重新登陸
                    }
                }
                // Deletes by session user, shop number and contact name; more than 0 affected rows
                // counts as deleted.
                if (BLL.sys_customerLine.Delete(Utils.ObjToStr(Session["USERID"]),Utils.ObjToStr(Request.Params["shopnum"]),Utils.ObjToStr(Request.Params["Linkman"]))> 0)
                {
                    return Json(ErrorMsg("刪除成功！"));
                }
                else
                {
                    return Json(ErrorMsg("刪除失败！"));
                }
            }
            #region//异常捕抓
            catch (Exception ex)
            {
                return Json(ExceptionMsgData(ex));
            }
            #endregion

        }
        /// <summary>
        /// 批量複製客戶聯絡人
        /// </summary>
        /// <returns></returns>
        public ActionResult V_CopyBtypeLode()
        {
            // Renders the view only; no data is loaded here.
            return View();
        }
    }
}
