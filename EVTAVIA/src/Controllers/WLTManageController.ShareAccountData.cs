/*
 * Answers a paged settlement-account query for the current company and admin user as a JSON
 * string. When any returned row has PayType "1", it builds one status entry per such row and sends
 * them together as a batch settlement-status request through BLL_Wlt.GetPayResultV2. It converts
 * the returned statuses into a comma-joined string of JSON objects and passes that to
 * UpdateShareStatus. It then reruns the same query, so the response shows the refreshed statuses.
 * Any exception becomes a Result 2 response that carries the exception message.
 */
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using BLL;
using Model;
using System;
using SysPublics;
using System.Data.SqlClient;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using WLT_PAY;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 结算账户查询
        /// </summary>
        /// <param name="Business_ID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="ShareUser"></param>
        /// <param name="BtypeID"></param>
        /// <param name="PayStatus"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public string GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, int page, int pageSize)
        {
            try
            {
                // GetShareAccount fills totalrecord and pagetable through out parameters; if the
                // session has no admin ID, ToString throws and the catch returns Result 2.
                int totalrecord = 0;
                DataTable pagetable = new DataTable();                
                DataTable dt = BLL_Wlt.GetShareAccount(pub.CompanyID, Business_ID, BeginDate, EndDate, ShareUser, BtypeID, PayStatus, out totalrecord, out pagetable, page, pageSize, Session[CommonVar.AdminID].ToString());
                
                var statusdata = new List<StatusData>();
                #region 合作商状态信息
                // Only rows whose PayType is exactly the string "1" are queried for status; rows
                // with a null PayType never match.
                var datarows = from T in dt.AsEnumerable()
                               where T.Field<string>("PayType") == "1"
                               select T;
                // With no matching rows, no status request is made and the first query's results
                // are returned unchanged.
                if (datarows.Count() > 0)
                {
                    DataTable DT = datarows.CopyToDataTable();
                    foreach (DataRow ddr in DT.Rows)
                    {
                        StatusData sa = new StatusData();
                        // Data always comes from the trimmed Business_ID argument with "SerialID",
                        // so only ServiceMobile differs between entries.
                        sa.Data = BLL_Wlt.GetGraspPayData(Business_ID.Trim(), "SerialID");
                        sa.ServiceMobile = ddr["ServiceMobile"].ToString();

                        statusdata.Add(sa);
                    }

                    //统一查询
                    GraspPayData Data1 = new GraspPayData();
                    Data1["Data"] = statusdata;
                    
                    ResultMsg Msg1 = BLL_Wlt.GetPayResultV2(Data1, GraspPayAction.PayTypeEnum.BatchStatus1);//商户批量结算结果状态查询
                    // Statuses are written back only when Result is "0" and Msg is non-empty;
                    // otherwise the code goes straight to the second query.
                    if (Msg1.Result == "0")
                    {
                        if (Msg1.Msg != null)
                        {
                            if (!string.IsNullOrEmpty(Msg1.Msg.ToString()))
                            {
                                List<PayStatusData> t = JsonConvert.DeserializeObject<List<PayStatusData>>(Msg1.Msg.ToString().Trim());
                                String statusData = "";
                                foreach (var x in t)
                                {
                                    // Two items produce "{...},{...}," with a trailing comma and
                                    // no enclosing brackets, and that string is passed on as is.
                                    statusData = statusData + string.Format("{{\"Business_ID\":\"{0}\",\"ServiceMobile\":\"{1}\",\"Proceeds\":\"{2}\",\"Settle\":\"{3}\",\"QueryStat\":\"{4}\",\"GrspCom_OrderID\":\"{5}\",\"GrspRspCode\":\"{6}\"}},", x.Business_ID, x.ServiceMobile, x.Proceeds, x.Settle, x.QueryStat, x.GrspCom_OrderID, x.GrspRspCode);
                                }
                                if (!string.IsNullOrEmpty(statusData))
                                {
                                    int updateCount = new BLL_WltShare().GetDal(Session[CommonVar.AdminID].ToString()).UpdateShareStatus(statusData);
                                }
                            }
                        }
                    }
                    // This second query runs even when the status call failed, and it replaces dt,
                    // totalrecord and pagetable with the current values.
                    dt = BLL_Wlt.GetShareAccount(pub.CompanyID, Business_ID, BeginDate, EndDate, ShareUser, BtypeID, PayStatus, out totalrecord, out pagetable, page, pageSize, Session[CommonVar.AdminID].ToString());
                }
                #endregion
                // PageData carries the paging table filled by the out parameter, while Data
                // carries the row table.
                return JsonConvert.SerializeObject(new { Result = 0, TotalRecord = totalrecord, PageData = pagetable, Data = dt });//统一返回对象
            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject(new { Result = 2, ResultMes = ex.Message });
            }
        }

       
    }

}
