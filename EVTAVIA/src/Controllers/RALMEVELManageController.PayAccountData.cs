/*
 * Queries the payment gateway for account detail records matching a merchant, date, order number,
 * account type and status, then pages the full result in memory and returns it as a JSON string.
 * The gateway returns all matching rows at once, so the amounts are summed before one page is cut
 * out, and the grand total covers the whole query. Gateway failures and exceptions come back as
 * JSON with code 1 and a message, while successful replies use code 0.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using RALMEVEL_PAY;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        #region 货款账号明细

        /// <summary>
        /// 获取货款账号明细数据
        /// </summary>
        /// <param name="Business_ID">商户号</param>
        /// <param name="Date">交易日期</param>
        /// <param name="TradeBillID">商户订单号</param>
        /// <param name="Pay_Type">账号类型</param>
        /// <param name="Status">交易状态</param>
        /// <param name="Page">页数</param>
        /// <param name="PageSize">笔数</param>
        /// <returns></returns>
        public string GetGraspPayAccountData(string Business_ID, string Date, string TradeBillID, string Pay_Type, string Status, int Page, int PageSize)
        {
            ResponseData result = new ResponseData();
            // Code 1 marks failure; this object is serialized only on the error and exception
            // paths, and successful replies build their own object with code 0.
            result.Code = 1;

            GraspPayData graspPayData;
            ResultMsg retPayData;
            List<ResultPayGetAccountData> list;
            decimal allSf;
            List<ResultPayGetAccountData> resultList;
            string res;
            try
            {
                graspPayData = new GraspPayData();
                graspPayData.SetValue("mer_customer_no", Business_ID + ""); // 商户号
                graspPayData.SetValue("busdate", Date); // 交易日期
                graspPayData.SetValue("tradebillid", TradeBillID); // 商户订单号
                // A value of "-1" from the client means no filter, so an empty string is sent
                // instead of the literal value.
                graspPayData.SetValue("acctype", Pay_Type == "-1" ? "" : Pay_Type); // 账号类型
                graspPayData.SetValue("status", Status == "-1" ? "" : Status); // 交易状态

                retPayData = GraspPayAction.GetPayAccountInfo(graspPayData, GraspPayAction.PayTypeEnum.CATEGORY);

                // Only the gateway code "00" counts as success; any other code passes the
                // gateway's message back to the caller.
                if (retPayData.RetCode == "00")
                {
                    if (retPayData.Data != null)
                    {
                        if (!string.IsNullOrEmpty(retPayData.Data.ResultList))
                        {
                            list = JsonConvert.DeserializeObject<List<ResultPayGetAccountData>>(retPayData.Data.ResultList.Value);

                            // The sum is taken over the unpaged list. An amount that cannot be
                            // converted to decimal throws, and the catch block reports it.
                            allSf = list.Sum(model => Convert.ToDecimal(model.amount)); // 统计本次查询所有数据的金额
                            // Page is 1-based: with Page 3 and PageSize 10, the reply holds rows
                            // 21 to 30 (Skip 20, Take 10).
                            resultList = list.Skip((Page - 1) * PageSize).Take(PageSize).ToList();
                            res = JsonConvert.SerializeObject(new
                            {
                                code = 0,
                                rows = resultList,
                                allTotal = allSf,
                                total = list.Count
                            });
                        }
                        else
                        {
                            // An empty result list still returns the success shape with zero
                            // totals, so the caller gets an empty page rather than an error.
                            res = JsonConvert.SerializeObject(new
                            {
                                code = 0,
                                total = 0,
                                rows = new List<ResultPayGetAccountData>(),
                                allTotal = 0
                            });
                        }
                    }
                    else
                    {
                        // Unlike the other success replies, this one carries no allTotal field.
                        res = JsonConvert.SerializeObject(new
                        {
                            code = 0,
                            rows = new List<ResultPayGetAccountData>(),
                            total = 0
                        });
                    }
                }
                else
                {
                    result.Msg = retPayData.Msg;
                    res = JsonConvert.SerializeObject(result);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a JSON parse error, is returned as a message rather
                // than rethrown.
                result.Msg = ex.Message;
                res = JsonConvert.SerializeObject(result);
            }
            return res;
        }
        #endregion
    }
}
