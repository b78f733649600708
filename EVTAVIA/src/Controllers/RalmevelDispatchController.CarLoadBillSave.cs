/*
 * Dispatch endpoints that each reply with serialized JSON. GetTheBestMatchCar formats volume and
 * weight into a query template and returns the matching rows. SaveBelratorCarLoadBillStatus turns
 * a JSON list into one SQL batch with values quote-doubled by EscapeSqlValue, and records a
 * history comment once the batch affects rows. SaveBelratorCarLoadBillData hands all its inputs to
 * the receipt-record business layer. In ResponseData replies, status 0 means success, 1 a handled
 * failure and 2 an exception.
 */
using BLL;
using ClassLibraryMD.Common;
using Model;
using Newtonsoft.Json;
using ORG.Entitys;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using WLTGJAPI.Common;

namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// 获取最佳车型
        /// </summary>
        public string GetTheBestMatchCar(string volume, string weight)
        {
            ResponseData responseData = new ResponseData();
            // An empty input leaves 0 for that dimension.
            double vol = 0;
            double wei = 0;
            try
            {
                if (string.IsNullOrEmpty(volume) == false)
                {
                    vol = Convert.ToDouble(volume);
                }
                if (string.IsNullOrEmpty(weight) == false)
                {
                    wei = Convert.ToDouble(weight);
                }

                // The doubles are inserted by string.Format, also in the current culture, so 1.5
                // can render with a comma under some cultures.
                string strSql = string.Format(StringResources.GetErrorMessage(360106), vol, wei);
                DataTable dt = new WLTGJAPI.Common.DBHelper(HttpContext.GetConnectStr()).Query(strSql).Tables[0];
                // Only the first table is used: any row gives status 0 with the table as data, and
                // no rows give status 1.
                if (dt.Rows.Count > 0)
                {
                    responseData.data = dt;
                    responseData.status = 0;
                }
                else
                {
                    responseData.status = 1;
                    responseData.msg = StringResources.GetErrorMessage(361738);
                }
                return Common.JsonHelper.Serialize(responseData);
            }
            catch (Exception ex)
            {
                responseData.status = 2;
                responseData.msg = ex.Message;
                return Common.JsonHelper.Serialize(responseData);
            }
        }

        /// <summary>
        /// 保存Belrator装车单状态
        /// </summary>
        public string SaveBelratorCarLoadBillStatus(string carloadbillstatus,string addressName, string address, string longitude, string latitude)
        {
            // Numbers the per-item statements starting from 1.
            int i = 0;
            string returninfo = "";
            string remark = "";
            ResponseData responseData = new ResponseData();
            try
            {

                // JSON "null" yields a null list, so Count throws and the reply is status 2.
                List<CarLoadBillStatus> carLoadBillStatuslist = JsonConvert.DeserializeObject<List<CarLoadBillStatus>>(carloadbillstatus);
                string cl_billnumber = "";
                if (carLoadBillStatuslist.Count > 0)
                {
                    if (string.IsNullOrEmpty(addressName) == false)
                    {
                        // Each non-empty location field adds a prefix resource, its quote-doubled
                        // value and a shared suffix resource to the remark; empty fields add
                        // nothing.
                        remark = remark + StringResources.GetErrorMessage(361755) + EscapeSqlValue(addressName) + StringResources.GetErrorMessage(37785);
                    }
                    if (string.IsNullOrEmpty(address) == false)
                    {
                        remark = remark + StringResources.GetErrorMessage(361796) + EscapeSqlValue(address) + StringResources.GetErrorMessage(37785);
                    }
                    if (string.IsNullOrEmpty(longitude) == false)
                    {
                        remark = remark + StringResources.GetErrorMessage(361829) + EscapeSqlValue(longitude) + StringResources.GetErrorMessage(37785);
                    }
                    if (string.IsNullOrEmpty(latitude) == false)
                    {
                        remark = remark + StringResources.GetErrorMessage(361866) + EscapeSqlValue(latitude) + StringResources.GetErrorMessage(37785);
                    }
                    // The bill number is looked up from the first item's cl_id only. The scalar is
                    // cast to string, so a non-string result throws.
                    cl_billnumber = (string)new WLTGJAPI.Common.DBHelper(HttpContext.GetConnectStr()).GetSingle(StringResources.GetErrorMessage(361901) + EscapeSqlValue(carLoadBillStatuslist[0].cl_id) + StringResources.GetErrorMessage(71475));
                    // Without a bill number, the bill-level statement and its remark are left out,
                    // but the item statements are still built.
                    if (string.IsNullOrEmpty(cl_billnumber) == false)
                    {
                        returninfo = returninfo + StringResources.GetErrorMessage(362053) + EscapeSqlValue(cl_billnumber) + StringResources.GetErrorMessage(71475) + remark
                                     + StringResources.GetErrorMessage(362150) + EscapeSqlValue(cl_billnumber) + StringResources.GetErrorMessage(37785);
                    }
                    foreach (CarLoadBillStatus item in carLoadBillStatuslist)
                    {
                        i += 1;
                        // One statement per item, carrying the counter, CarID and cl_id. For two
                        // items the counter runs 1, then 2.
                        returninfo = returninfo + StringResources.GetErrorMessage(362187) + i.ToString() + StringResources.GetErrorMessage(362290) + EscapeSqlValue(item.CarID)
                                     + StringResources.GetErrorMessage(362313) + EscapeSqlValue(item.cl_id) + StringResources.GetErrorMessage(110135);
                    }
                }
                // An empty list builds no SQL, so the reply keeps ResponseData's default status
                // and message.
                if (string.IsNullOrEmpty(returninfo) == false)
                {
                    // All statements run in one ExecuteSql call. A positive count records a
                    // history comment for the bill number, which is empty if none was found, then
                    // replies with status 0.
                    if (new WLTGJAPI.Common.DBHelper(HttpContext.GetConnectStr()).ExecuteSql(returninfo) > 0)
                    {
                        OperationLog.SaveHistoryComment(GetBelratorJsonToken(), "", "", cl_billnumber, HttpContext.GetConnectStr());
                        responseData.status = 0;
                        responseData.msg = StringResources.GetErrorMessage(294507);
                    }
                    else
                    {
                        responseData.msg = StringResources.GetErrorMessage(294518);
                        responseData.status = 1;
                    }
                }

                return Common.JsonHelper.Serialize(responseData);
            }
            catch (Exception ex)
            {
                responseData.status = 2;
                responseData.msg = ex.Message;
                return Common.JsonHelper.Serialize(responseData);
            }
        }

        /// <summary>
        /// 保存Belrator装车单数据
        /// </summary>
        public string SaveBelratorCarLoadBillData(string carloadbilldata, string carloadbillid, string carloadbillcode, string addressName, string address, string longitude, string latitude)
        {
            WebResResult resResult = new WebResResult();
            // Starts as Fail so only a true result from Save switches it to Success. An exception
            // keeps Fail and adds the exception message.
            resResult.CallStatus = CallResult.Fail;
            try
            {
                // The token, raw inputs, connection string and four user-info fields go straight
                // to ReceiptRecord.Save, which decides success. HttpContext.GetUserInfo() is
                // called once per field.
                bool Isok = (new BLL.ReceiptRecord()).Save(GetBelratorJsonToken(), carloadbilldata, carloadbillid, carloadbillcode, addressName, address, longitude, latitude,HttpContext.GetConnectStr(), HttpContext.GetUserInfo().UserName, HttpContext.GetUserInfo().CompanyMid, HttpContext.GetUserInfo().TrueName, HttpContext.GetUserInfo().UserMid);
                if (Isok)
                {
                    resResult.CallStatus = CallResult.Success;
                    resResult.MsgCode = StringResources.GetErrorMessage(294507);
                }
                else
                {
                    resResult.MsgCode = StringResources.GetErrorMessage(294518);
                }
                return Common.JsonHelper.Serialize(resResult);
            }
            catch (Exception ex)
            {
                resResult.Message = ex.Message;
                resResult.MsgCode = StringResources.GetErrorMessage(294518);
                return Common.JsonHelper.Serialize(resResult);
            }
        }

        /// <summary>
        /// Null stays null; any other text has each single quote doubled.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
