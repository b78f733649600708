/*
 * Handles promotion marking, a sale-stop check, a bill-master field update and four ID-list
 * lookups, each returning its outcome as a JSON string from ExectQuery.JsonResult. The write
 * methods build T-SQL by concatenating string arrays, pass every value through EscapeSqlText and
 * column names through EscapeSqlName, and run it against the database from
 * ExectQuery.GetNotznDbName for the current OrgID. The lookup methods pass their ID lists to
 * BillBLL against DbName and wrap the returned table with its row count. A "success" message comes
 * with ResultCode 0; other outcomes carry a message for the user.
 */
using BLL;
using DBUtility;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        /// <summary>
        /// 更新真实单据促销员
        /// </summary>
        /// <returns></returns>
        public string UpdatePromotionType(string sysID, string fullName,string giftType)
        {
            // ResultCode is set to 0 only on the success branches, so every other path returns
            // whatever value WebResResult starts with.
            WebResResult requestResut = new WebResResult(); 
            try
            {
                System.DateTime createTime;
                //找对应的实体单据Bill，并更新促销员
                if (ExectQuery.IsBillType(sysID))
                {
                    DbHelperSQL dbUtl = ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID);
                    string[] strQuery = {
                        "select * from WLT_billPromotionItem where F_ref='", EscapeSqlText(fullName),
                        "' and FKSysID='", EscapeSqlText(sysID), "'"
                    };
                    //判断是否已存在
                    if (dbUtl.Query(string.Concat(strQuery)).Tables[0].Rows.Count > 0)
                    {
                        // An existing row with this name and source ID stops the update, and the
                        // user is told to check the document on the PC client.
                        requestResut.ResultMsg = "[" + fullName + "]正在审核中，请在PC端确认单据状态";
                    }
                    else
                    {
                        DbHelperSQL dbHelperSQL = ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID);
                        createTime = System.DateTime.Now;
                        // Every row linked through FKSysID is updated, and the time is written as
                        // "yyyy-MM-dd HH:mm:ss:fff", with a colon before the milliseconds.
                        string[] strUpdate = {
                            "update WLT_billPromotionItem set F_ref='", EscapeSqlText(fullName),
                            "',F_status='促销',F_Id='", EscapeSqlText(giftType),
                            "',F_Date='", createTime.ToString("yyyy-MM-dd HH:mm:ss:fff"),
                            "' where FKSysID='", EscapeSqlText(sysID), "'"
                        };
                        // An affected-row count of zero means no promotion row was linked to
                        // sysID, which is reported as a failure.
                        if (dbHelperSQL.ExecuteSqlTran(string.Concat(strUpdate)) > 0)
                        {
                            requestResut.ResultMsg = "success";
                            requestResut.ResultCode = 0;
                        }
                        else
                        {
                            requestResut.ResultMsg = "确定促销出错，请联系技术员";
                        }
                    }
                }

                else
                {
                    //判断是否已存在
                    if (ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID).Query("select * from WLT_billPromotionItem where F_ref='" + EscapeSqlText(fullName) + "'").Tables[0].Rows.Count > 0)
                    {
                        // Without a source document, the duplicate check matches on F_ref alone,
                        // so an existing promotion under the same name from any source blocks the
                        // insert.
                        requestResut.ResultMsg = "[" + fullName + "]正在审核中，请在PC端确认单据状态";
                    }
                    else
                    {
                        DbHelperSQL dbHelperSQL = ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID);
                        // The new record's numbers come from the highest all-digit SysID, read and
                        // locked in the same statement as the insert. With 41 as the highest, SysID
                        // becomes "000042" (padded to six digits) and F_Order becomes "42".
                        string sysNumber = "right(replicate('0', 6) + cast(n as varchar(20)), case when n < 1000000 then 6 else len(cast(n as varchar(20))) end)";
                        string orderNumber = "cast(n as varchar(20))";
                        createTime = System.DateTime.Now;
                        // The subquery reads only SysIDs made entirely of digits and 1 to 18
                        // characters long, so the cast to bigint cannot fail on non-numeric or
                        // overlong values.
                        string[] strInsert = {
                            "insert into WLT_billPromotionItem (SysID,F_Order,F_ref,F_Id,F_status,F_Date) select ", sysNumber,
                            ",", orderNumber,
                            ",'", EscapeSqlText(fullName),
                            "','", EscapeSqlText(giftType),
                            "','促销','", createTime.ToString("yyyy-MM-dd HH:mm:ss:fff"),
                            "' from (select isnull(max(cast(SysID as bigint)),0) + 1 as n from WLT_billPromotionItem with (updlock, holdlock) where SysID not like '%[^0-9]%' and len(SysID) between 1 and 18) t"
                        };
                        if (dbHelperSQL.ExecuteSqlTran(string.Concat(strInsert)) > 0)
                        {
                            requestResut.ResultMsg = "success";
                            requestResut.ResultCode = 0;
                        }
                        else
                        {
                            requestResut.ResultMsg = "确定促销出错，请联系技术员";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the database helpers is caught here, and its message goes
                // back to the caller as ResultMsg.
                requestResut.ResultMsg = ex.Message;
            }
            return ExectQuery.JsonResult(requestResut);

        }


        /// <summary>
        /// 终止销售
        /// </summary>
        /// <returns></returns>
        public string StopBillSaleItem(string sysID)
        {
            WebResResult requestResut = new WebResResult();
            try
            {
                if (ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID).ExecuteSqlTran("select top 1 * from wlt_BillSaleItem where ParentSysID = '" + EscapeSqlText(sysID) + "'") > 0)
                {
                    requestResut.ResultMsg = "success";
                    requestResut.ResultCode = 0;
                }
                else
                {
                    requestResut.ResultMsg = "终止真实单据销售起失败，请联系技术员";
                }

            }
            catch (Exception ex)
            {
                requestResut.ResultMsg = ex.Message;
            }
            return ExectQuery.JsonResult(requestResut);
        }

        /// <summary>
        /// There is no try/catch here, so a database exception passes out to the caller instead of
        /// becoming a JSON error.
        /// </summary>
        public string UpdateBillUserField(string titleName, string field, string billType)
        {
            WebResResult requestResut = new WebResResult();
            // The column name comes from the caller and is placed inside brackets, with "]"
            // doubled so that "a]b" becomes "[a]]b]". Only rows with FListID = 0 for the given
            // BillType are changed.
            string[] strSqlArray =
              {
                "UPDATE Wlt_BillMaster SET ["
                , EscapeSqlName(titleName)
                , "]='"
                , EscapeSqlText(field)
                , "' WHERE BillType='"
                , EscapeSqlText(billType)
                , "' and FListID = 0"
            };
            String strSql = string.Concat(strSqlArray);
            if (ExectQuery.GetDbHelper(ExectQuery.GetNotznDbName(), OrgID).ExecuteSqlTran(strSql) > 0)
            {
                requestResut.ResultMsg = "success";
                requestResut.ResultCode = 0;
            }
            else
            {
                requestResut.ResultMsg = "操作失败，请联系技术员";
            }
            return ExectQuery.JsonResult(requestResut);
        }


        /// <summary>
        /// 获取商品
        /// </summary>
        /// <returns></returns>
        /// 
        public string GetAllPtypeByPtypeIds(GetAllPtypeByPtypeIds_Request model)
        {

            try
            {
                // Item lookups use the connection from ExectQuery.GetSqlH(DbName), not the
                // database used by the write methods. The result is the success code plus the
                // table converted together with its row count.
                DataTable data = BillBLL.GetAllPtypeByPtypeIds(ExectQuery.GetSqlH(DbName), model.PtypeIds, OrgID);
                return ExectQuery.JsonResult(ExectQuery.JArrayResult(WebUtils.RESULTCODE_INVOKE_SUCCESS, ExectQuery.DT_JObjectResult(data, data.Rows.Count)));
            }
            catch (Exception ex)
            {
                // Errors come back as a JObjectResult whose first value is "false" and whose
                // second is the exception message, not as a WebResResult.
                return ExectQuery.JsonResult(ExectQuery.JObjectResult("false", ex.Message));
            }
        }


        /// <summary>
        /// 获取单据可以录入的库存商品信息
        /// </summary>
        /// <returns></returns>
        /// 
        public string GetAllStockByKtypeIds(GetAllStockByKtypeIds_Request model)
        {

            try
            {
                // Follows the item lookup pattern, passing the warehouse-type IDs to
                // BillBLL.GetAllStockByKtypeIds.
                DataTable data = BillBLL.GetAllStockByKtypeIds(ExectQuery.GetSqlH(DbName), model.KtypeIds, OrgID);
                return ExectQuery.JsonResult(ExectQuery.JArrayResult(WebUtils.RESULTCODE_INVOKE_SUCCESS, ExectQuery.DT_JObjectResult(data, data.Rows.Count)));
            }
            catch (Exception ex)
            {
                return ExectQuery.JsonResult(ExectQuery.JObjectResult("false", ex.Message));
            }
        }



        /// <summary>
        /// 获取往来单位
        /// </summary>
        /// <returns></returns>
        /// 
        public string GetAllBtypeByBtypeIds(GetAllBtypeByBtypeIds_Request model)
        {

            try
            {
                // Follows the item lookup pattern, passing the trading-unit IDs to
                // BillBLL.GetAllBtypeByBtypeIds.
                DataTable data = BillBLL.GetAllBtypeByBtypeIds(ExectQuery.GetSqlH(DbName), model.BtypeIds, OrgID);
                return ExectQuery.JsonResult(ExectQuery.JArrayResult(WebUtils.RESULTCODE_INVOKE_SUCCESS, ExectQuery.DT_JObjectResult(data, data.Rows.Count)));
            }
            catch (Exception ex)
            {
                return ExectQuery.JsonResult(ExectQuery.JObjectResult("false", ex.Message));
            }
        }

        /// <summary>
        /// 获取职员
        /// </summary>
        /// <returns></returns>
        /// 
        public string GetAllEmployeeByEtypeIds(GetAllEmployeeByEtypeIds_Request model)
        {

            try
            {
                // Follows the item lookup pattern, passing the employee IDs to
                // BillBLL.GetAllEmployeeByEtypeIds.
                DataTable data = BillBLL.GetAllEmployeeByEtypeIds(ExectQuery.GetSqlH(DbName), model.EtypeIds, OrgID);
                return ExectQuery.JsonResult(ExectQuery.JArrayResult(WebUtils.RESULTCODE_INVOKE_SUCCESS, ExectQuery.DT_JObjectResult(data, data.Rows.Count)));
            }
            catch (Exception ex)
            {
                return ExectQuery.JsonResult(ExectQuery.JObjectResult("false", ex.Message));
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted literal: "it's" becomes
        /// "it''s". Null stays null, and string.Concat then treats it as an empty string between
        /// the quotes.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside a [ ] identifier. It does not check that the
        /// named column exists.
        /// </summary>
        private static string EscapeSqlName(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }

    }
}
