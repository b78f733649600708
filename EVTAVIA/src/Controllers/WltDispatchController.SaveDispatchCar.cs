/*
 * Handles vehicle dispatch: it checks whether chosen orders can be dispatched, saves a dispatch,
 * and fetches an order image, a begin date and vehicle data. Each order becomes a pipe-joined key
 * of type, id and number, with the carrier added for the check. SqlValue doubles the quotes in
 * each part, and the key is spliced into SQL text. The save calls a stored procedure once for the
 * whole batch and then updates each order through DispatchBillPubClass. Four actions reply with a
 * WebResResult serialised to JSON, and those with a try block keep Code 0 on failure and put the
 * exception message in AttachData.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using BLL;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Model.JsonClass;
using static Model.Web_Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 派车相关处理
    /// </summary>
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 调度 检验选择订单是否可以派车
        /// </summary>
        /// <param name="data">订单集合</param>
        /// <returns>Json</returns>
        public string JudgeChangeDispatchCarEligibility(SaveDispatchCarModel data)
        {
            WebResResult redata = new WebResResult();
            // Code 0 stays as the failure value that the catch block returns.
            redata.Code = 0;

            try
            {
                string BillList = "";
                var list = data.hdfChk;
                foreach (var item in list)
                {
                    // Each order adds ,'type|id|number|carrier'; type T, id 1, number N1 and
                    // carrier 5 give ,'T|1|N1|5', so every key carries a leading comma.
                    BillList = BillList + ",'" + SqlValue(item.CBillType) + "|" + SqlValue(item.NBillId) + "|" + SqlValue(item.CBillNumber) + "|" + SqlValue(item.NCarrierId) + "'";
                }
                // Closes the IN list that the query below opens.
                BillList = BillList + ")";

                using (var db = new DbContext(ConnectionString, ConText))
                {
                    // The '' is an empty first literal that makes the first key's leading comma
                    // valid. One order yields in ('','T|1|N1|5'), and an empty list yields in
                    // (''), which matches only a key equal to empty text.
                    string sql = string.Format("select * from V_DispatchCarEligibility where CBillKey in (''{0}", BillList);

                    System.Data.DataTable dt = db.GetDataTable(sql, null, null, commandType: CommandType.Text);
                    // Any returned row sets Code 2 and sends the rows back; no rows sets Code 1
                    // with a message that the orders can be dispatched.
                    if (dt.Rows.Count > 0)
                    {
                        redata.Code = 2;
                        redata.Data = dt;
                        return JsonClass.toJson(redata);
                    }
                    else
                    {
                        redata.Code = 1;
                        redata.Data = "所选订单可以派车";
                        return JsonClass.toJson(redata);
                    }
                }
            }
            catch (Exception ex)
            {
                redata.AttachData = ex.Message;
                redata.Data = "操作失败";
                return JsonClass.toJson(redata);
            }
        }



        /// <summary>
        /// 保存派车
        /// </summary>
        /// <param name="data">订单集合</param>
        /// <returns>Json</returns>
        public string SaveDispatchCar(SaveDispatchCarModel data)
        {
            WebResResult redata = new WebResResult();
            redata.Code = 0;

            try
            {
                string BillList = ",";
                var list = data.hdfChk;
                foreach (var item in list)
                {
                    // Unlike the check, this key has no carrier, and its quotes are doubled
                    // because the whole list travels inside one string literal.
                    BillList = BillList + ",''" + SqlValue(item.CBillType) + "|" + SqlValue(item.NBillId) + "|" + SqlValue(item.CBillNumber) + "''";
                }

                {

                    // This reshapes the text to fit the quote that line 113 already opens. For one
                    // order, ",,''T|1|N1''" is trimmed of commas to "''T|1|N1''", then of quotes to
                    // "T|1|N1", and becomes "T|1|N1'". Inner quotes between keys stay doubled, so
                    // the list remains one literal. An empty list ends as a lone "'", which
                    // gives ''.
                    string RtnStr = BillList.Trim();
                    char[] trimChar = new char[1];
                    trimChar[0] = ',';
                    RtnStr = RtnStr.Trim(trimChar);
                    char[] trimChar2 = new char[1];
                    trimChar2[0] = '\'';
                    RtnStr = RtnStr.Trim(trimChar2);
                    BillList = RtnStr + "'";
                }

                using (var db = new DbContext(ConnectionString, ConText))
                {

                    object dstIds = new { CSpecPropID = data.CSpecPropID };
                    // CSpecPropID is bound as a parameter, while the key list is spliced in as
                    // text. With orders A|1|X and B|2|Y the literal is 'A|1|X'',''B|2|Y', which
                    // the procedure receives as A|1|X','B|2|Y.
                    string execProName = string.Format("exec P_SaveDispatchCar @CSpecPropID,'{0}", BillList);
                    int endRecords = db.Execute(execProName, dstIds);
                    DispatchBillPubClass DispatchBillPubClass = DispatchBillPubClass.Ini();
                    // After the procedure runs, each order gets a log entry and a status update to
                    // 已派车 with the same CSpecPropID. Code 1 is reached only if the procedure and
                    // every call in this loop finish without an exception.
                    foreach (var item in list)
                    {
                        bool requestValue = DispatchBillPubClass.InsertManyWayLogIndexByBillNumber(new DispatchWriteGraspBillModel()
                        {
                            CUserID = CUserID,
                            ConText = ConText,
                            CBillType = item.CBillType,
                            CBillID = item.NBillId,
                            CRem = ""
                        });
                        bool resValue = DispatchBillPubClass.UpdateBelratorKHTBillIndex(new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel()
                        {
                            ConText = ConText,
                            CBillID = item.NBillId,
                            CBillType = item.CBillType,
                            CSpecPropJZ = data.CSpecPropID,
                            CStates = "已派车",
                            CNotes = "",
                            CRem = ""
                        });
                    }

                    redata.Code = 1;
                    redata.Data = "派车操作成功";
                    return JsonClass.toJson(redata);
                }
            }
            catch (Exception ex)
            {
                redata.AttachData = ex.Message;
                redata.Data = "操作失败";
                return JsonClass.toJson(redata);
            }
        }

        /// <summary>
        /// 根据订单id获取订单图片
        /// </summary>
        /// <param name="Vchcode">订单id</param>
        /// <param name="BillType">订单类型</param>
        /// <returns>Json</returns>
        public string GetDispatchImgByVchcode(string Vchcode, string BillType)
        {
            WebResResult redata = new WebResResult();
            redata.Code = 1;
            // Vchcode and BillType are placed into the query string of another action on the same
            // site.
            var url = string.Format("/Bill/GetBillImage?Vchcode={0}&BillType={1}", Vchcode, BillType);
            // That action is requested over HTTP at the domain resolved from the current request
            // and ConText, and its response is converted to Base64. With no try block, any
            // exception here goes to the caller instead of a Code 0 reply.
            redata.Data = MathClass.GetBase64Img(MathClass.PostPage(MathClass.GetDomain(System.Web.HttpContext.Current, ConText) + url), 0);
            return JsonClass.toJson(redata);
        }

        /// <summary>
        /// 获取派车安装日期
        /// </summary>
        /// <returns>Json</returns>
        public string GetDispatchGraspBeginDate()
        {
            using (var db = new DbContext(ConnectionString, ConText))
            {
                string DispatchGraspBeginDate = "";
                string sql = string.Format("P_GetDispatchGraspBeginDate");
                // The procedure's single string is returned as is, not wrapped in a WebResResult,
                // so callers receive the raw value rather than JSON.
                DispatchGraspBeginDate = db.ExecuteSingle<string>("", sql, null, null, null, CommandType.StoredProcedure);
                return DispatchGraspBeginDate;
            }
        }
        /// <summary>
        /// 调度条件解决
        /// </summary>
        /// <returns>Json</returns>
        public string GetCarInfoForDispatch(GetCarInfoForDispatchModel data)
        {
            WebResResult redata = new WebResResult();
            redata.Code = 0;
            try
            {
                using (var db = new DbContext(ConnectionString, ConText))
                {
                    var spPara = new
                    {
                        unitID = data.unitID,
                        CutMsgTime = data.CutMsgTime
                    };
                    var day = string.Format("P_GetCarInfoForDispatch");
                    // The table is returned under Code 1 even when it has no rows; only an
                    // exception leads to Code 0 and the failure message.
                    var dt = db.GetDataTable(day, spPara, null, null, CommandType.StoredProcedure);
                    redata.Code = 1;
                    redata.Data = dt;
                    return JsonClass.toJson(redata);
                }
            }
            catch (Exception ex)
            {

                redata.AttachData = ex.Message;
                redata.Data = "获取车辆信息失败";
                return JsonClass.toJson(redata);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL literal; O'Neil becomes O''Neil,
        /// and a null becomes empty text through Convert.ToString.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
