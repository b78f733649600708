/*
 * Provides controller actions that add, edit and delete market type groups and their commodity
 * entries through Editions.Web(), turning each call's boolean into an EasyUI JSON Success or
 * Error. It also provides actions that read limit-level data for the session's hall. Each read
 * action opens a DbHelperSQL on the local database, keyed by the session hall ID. It fills a
 * five-slot parameter array for GetSqlServerPagingSQL and runs the generated SQL through
 * DBCenterDBLib.GetTableWithPaging. Results are wrapped in ResponseData and sent through
 * WriteTraderInfo, and exceptions become an Error result carrying Util.GetMsg's message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using BLL;
using Model;
using Newtonsoft.Json;
using static Model.Web_Query;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// --------------------添加市场类型分组________________
        /// </summary>
        /// <param name="ptypeCode出土类型编号"></param>
        /// <param name="ptypeName出土类型名">format:string</param>
        /// <param name="comment">用途|规格范围 format:string</param>
        public ActionResult AddPtypeGroup(string ptypeCode, string ptypeName, string comment)
        {
            // The group is first written with an empty comment, and the supplied comment is passed
            // in a second call only when this first call returns false.
            if (Editions.Web().AddPtypeGroup(ptypeCode, ptypeName, "", DbName))
            {
                return this.EasyUIJsonResult(OperationResultType.Success);
            }
            else if (Editions.Web().AddPtypeGroup(ptypeCode, ptypeName, comment, DbName))
            {
                return this.EasyUIJsonResult(OperationResultType.Success);
            }
            else
            {
                // Error is returned only when both calls return false.
                return this.EasyUIJsonResult(OperationResultType.Error);
            }
        }

        /// <summary>
        ///  ---------------修改市场类型分组__________________
        /// </summary>
        /// <param name="ptypeId类型id">format:string</param>
        /// <param name="ptypeCode出土类型编号">format:string</param>
        /// <param name="ptypeName出土类型名">format:string</param>
        /// <param name="comment用途|规格范围"></param>
        public ActionResult EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment)
        {
            // As in AddPtypeGroup, the edit is tried with an empty comment first, and the real
            // comment is used only if that attempt returns false.
            if (Editions.Web().EditPtypeGroup(ptypeId, ptypeCode, ptypeName, "", DbName))
            {
                return this.EasyUIJsonResult(OperationResultType.Success);
            }
            else if (Editions.Web().EditPtypeGroup(ptypeId, ptypeCode, ptypeName, comment, DbName))
            {
                return this.EasyUIJsonResult(OperationResultType.Success);
            }
            else
            {
                return this.EasyUIJsonResult(OperationResultType.Error);
            }
        }

        /// <summary>
        ///  ---------------删除市场出土类型__________________
        /// </summary>
        /// <param name="ptypeId">format:string</param>
        public ActionResult DelPtypeGroup(string ptypeId)
        {
            // The response mirrors the boolean from DelPtypeGroup, and no other check is made
            // here.
            if (Editions.Web().DelPtypeGroup(ptypeId, DbName))
            {
                return this.EasyUIJsonResult(OperationResultType.Success);
            }
            else
            {
                return this.EasyUIJsonResult(OperationResultType.Error);
            }
        }

        /// <summary>
        ///   ------------获取商品列表___________________
        /// </summary> 
        /// <returns></returns>
        public ActionResult SelectCommodity()
        {
            // Returns the default view for this action without loading any data.
            return View();
        }

        /// <summary>
        /// -----------------添加商品至市场类型分组明细_________________
        /// </summary>
        /// <param name="ptypeid">format:string</param>
        /// <param name="commodityBtypeid">format:string</param>
        public ActionResult AddPtypeGroupSet(string ptypeid,string commodityBtypeid)
        {
            // Links the commodity commodityBtypeid to group ptypeid, and the ternary maps the
            // returned boolean to Success or Error.
            return (Editions.Web().AddPtypeGroupSet(ptypeid, commodityBtypeid, DbName)) ? this.EasyUIJsonResult(OperationResultType.Success) : this.EasyUIJsonResult(OperationResultType.Error);
        }

        /// <summary>
        ///  ---------------删除其它市场类型早分组商品_______________
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid">format:string</param>
        /// <returns></returns>
        public ActionResult DelPtypeGroupSet(string ptypeId, string typeid)
        {
            // Removes the typeid entry from group ptypeId, with the same boolean-to-result mapping
            // as AddPtypeGroupSet.
            return (Editions.Web().DelPtypeGroupSet(ptypeId, typeid, DbName)) ? this.EasyUIJsonResult(OperationResultType.Success) : this.EasyUIJsonResult(OperationResultType.Error);

        }

        #region 【限制级别管理】

        /// <summary>
        /// Returns one page of limit-level rows as JSON, with the page number and page size read
        /// from the request.
        /// </summary>
        public ActionResult BelratorUserLimitMain()
        {
            // When IsLogin is true, the caller is redirected to Home/LoginIndex and no query runs.
            if (IsLogin)
            {
                return RedirectToAction("LoginIndex", "Home");
            }
            var result = new ResponseData();
            try
            {
                var query = new Query_BelratorUserLimitMain();
                // The rows and page values are passed through Util.ToInt and back to strings
                // before they fill the paging slots below.
                query.pageSize = Util.ToInt(Request_All("rows")).ToString();
                query.page = Util.ToInt(Request_All("page")).ToString();
                query.teamID = Util.ToString(Request_All("teamID"));
                query.limitName = Util.ToString(Request_All("limitName"));
                string where = "";
                // An empty teamID or a teamID of -1 yields " and 1=-1 ", a condition no row
                // satisfies. Any other value becomes a LIKE on teamID, formatted by
                // Util.SqlValueForLIKE.
                if (!Util.IsEmpty(query.teamID) && query.teamID != "-1")
                {
                    where += " and (teamID like " + Util.SqlValueForLIKE(query.teamID) + ") ";
                }
                else
                {
                    where += " and 1=-1 ";
                }

                DbHelperSQL mDb = new DbHelperSQL(DAL.SqlHelper.VSolneVikLocalDB, SessionHelper.GetSessionHallID(this));
                // The slot order is 0 table, 1 field list, 2 order-by clause, 3 page number and 4
                // page size.
                string[] parm = new string[5];
                parm[0] = Query_HYMbianma.TableName_Main;
                parm[1] = Query_HYMbianma.Field_ListStr;
                parm[2] = " id asc";
                parm[3] = query.page.ToString();
                parm[4] = query.pageSize.ToString();
                // The paging SQL is built by the hall-scoped helper but executed through
                // DBCenterDBLib.
                var dt = DBCenterDBLib.GetTableWithPaging(mDb.GetSqlServerPagingSQL(parm));
                result.Data = dt;
                result.Result = OperationResultType.Success;
                return WriteTraderInfo(this, Json(result));
            }
            catch (Exception ex)
            {
                // A failure is still answered with JSON carrying the Error result rather than
                // being rethrown.
                result.Result = OperationResultType.Error;
                result.Message = Util.GetMsg(ex);
                return WriteTraderInfo(this, Json(result));
            }
       }

        /// <summary>
        /// Returns the first page of rows from the user-limit group table, ordered by id.
        /// </summary>
        public ActionResult BelratorUserLimitGroup()
        {
            if (IsLogin)
            {
                return RedirectToAction("LoginIndex", "Home");
            }
            var result = new ResponseData();
            try
            {
                string userId = Util.ToString(Params("UserID"));
                string where = "";
                // A UserID of -1 produces " and 1=-1 ", which matches no row, and any other value
                // becomes a LIKE on choiceID.
                if (Util.ToString(Params("UserID")) != "-1")
                {
                    where = " and (choiceID like " + Util.SqlValueForLIKE(Util.ToString(Params("UserID"))) + ") ";
                }
                else
                {
                    where = " and 1=-1 ";
                }

                DbHelperSQL mDb = new DbHelperSQL(DAL.SqlHelper.VSolneVikLocalDB, SessionHelper.GetSessionHallID(this));
                string[] parm = new string[5];
                parm[0] = Query_BelratorUserLimitGroup.TableName;
                parm[1] = "*";
                parm[2] = " id asc";
                // Page 1 with a size of 100 is fixed, so rows beyond the hundredth in id order are
                // not returned.
                parm[3] = "1";
                parm[4] = "100";
                var dt = DBCenterDBLib.GetTableWithPaging(mDb.GetSqlServerPagingSQL(parm));
                result.Data = dt;
                result.Result = OperationResultType.Success;
                return WriteTraderInfo(this, Json(result));
            }
            catch (Exception ex)
            {
                result.Result = OperationResultType.Error;
                result.Message = Util.GetMsg(ex);
                return WriteTraderInfo(this, Json(result));
            }
        }

        public ActionResult GetTeamIDWithLimitName()
        {
            // Single quotes in LimitName are doubled before they go into the literal, so a'b
            // becomes a''b, and a missing LimitName gives limitName=''. Rows come back ordered by
            // tallying_number, highest first.
            DataTable dt = new DbHelperSQL(DAL.SqlHelper.VSolneVikLocalDB, SessionHelper.GetSessionHallID(this)).Query("select teamID from " + Query_HYMbianma.TableName_Main + " where limitName='"
                    + (Request["LimitName"] ?? "").Replace("'", "''") + "' order by tallying_number desc").Tables[0];
            // The teamID table is shaped by DataToJson.ToJsonForComboBox for a combo box before it
            // is returned as JSON.
            return Json(DataToJson.ToJsonForComboBox(dt));
        }

        #endregion
    }
}
