/*
 * Serves GPS coordinates, bills without coordinates, coordinate updates and dispatch statistics.
 * Each method starts with failure code 3, calls a DALBase query or DbCenter with a context from
 * Helper.GetDbContext, and on success sets code 1 with the table. The result is serialized by
 * WebSerialHelper. Caught exceptions put their message into ResMessage and return without code 1.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using BLL;
using Model;
using static Model.Web_Query;

/// <summary>
/// 功能描述：转配车调度
/// </summary>
namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        #region 获取车辆配置的GPS

        /// <summary>
        /// An empty table is reported as failure, code 3 with a text message. Any rows set code 1
        /// and return the table.
        /// </summary>
        public string GetLatitudeAndLongitude(string KtypeID)
        {
            WebResResult result = GetInstanceForWebResult();
            result.ResCode = 3;
            try
            {
                DataTable dt = DALBase.GetLongitudeAndLatitudeByKtypeID(GetFilter(), KtypeID, WUserID);
                if (dt.Rows.Count == 0)
                {
                    result.ResData = "查询GPS时返回的数据不正确！";
                    result.ResCode = 3;
                }
                else
                {
                    result.ResCode = 1;
                    result.ResData = dt;
                }
                return WebSerialHelper.SerializeObj(result);
            }
            catch (Exception ex)
            {
                result.ResMessage = ex.Message;
                result.ResData = "获取节点的GPS产生异常！";
                return WebSerialHelper.SerializeObj(result);
            }
        }

        #endregion

        #region 获取未获取GPS的订单数据

        /// <summary>
        /// Node filters are quote-escaped, and null or empty ones become empty strings. DALBase
        /// builds the parameter object, and sp_Pagination runs as a stored procedure.
        /// </summary>
        public string GetNoLngLatBillList(Model.Web_Query.GetNoLngLatBillListModel data)
        {
            WebResResult result = GetInstanceForWebResult();
            result.ResCode = 3;
            try
            {
                string Page = data.Page.ToString();
                string Rows = data.rows;
                string FromNode = (string.IsNullOrEmpty(data.FromNode) == true) ? "" : data.FromNode.Replace("'", "''");//始发网点
                string ToNode = (string.IsNullOrEmpty(data.ToNode) == true) ? "" : data.ToNode.Replace("'", "''");//终到网点

                var ent = DALBase.GetNoLngLatBillListNew(Page, Rows, FromNode, ToNode, data.BusinessType, "", "", "1", data.BeginDate, data.EndDate);
                using (var dbc = Helper.GetDbContext(GetCompanyID(), WUserID))
                {
                    string strSql = "sp_Pagination";
                    DataTable[] dtTemp = DbCenter.GetDatatables(dbc, strSql, ent, null, null, CommandType.StoredProcedure);

                    // The procedure returns three tables: a status row with result and message, a
                    // total count, and the page rows. Any result other than "1" returns the
                    // message with code 3.
                    if (dtTemp[0].Rows[0]["result"].ToString() == "1")
                    {
                        result.ResCode = 1;
                        WebResultHelper.SetResDataCount(result, Convert.ToInt32(dtTemp[1].Rows[0][0]));
                        result.ResData = dtTemp[2];
                        return WebSerialHelper.SerializeObj(result);
                    }
                    result.ResData = dtTemp[0].Rows[0]["message"].ToString();
                    return WebSerialHelper.SerializeObj(result);
                }
            }
            catch (Exception ex)
            {
                result.ResMessage = ex.Message;
                result.ResData = "捕获异常！";
                return WebSerialHelper.SerializeObj(result);
            }
        }

        #endregion

        #region 修订订单的坐标

        /// <summary>
        /// Updates the coordinates by BillID with bound parameters. Zero affected rows, for example
        /// an unknown BillID, returns code 3.
        /// </summary>
        public string UpdateBelratorLatitude(Model.Web_Query.UpdateBelratorLatitudeModel model)
        {
            WebResResult result = GetInstanceForWebResult();
            try
            {
                string BillID = model.BillID;
                decimal Latitude = model.Latitude;
                decimal Longitude = model.Longitude;

                DateTime Tdate = DateTime.Now;
                var rParameters = new { BillID = BillID, Latitude = Latitude, Longitude = Longitude, UpdateInfo = DALBase.GetUpdateParameter(ref Tdate, "T_Order_Business") };
                string strSql = "update T_Order_Business set Longitude=@Longitude,Latitude=@Latitude where BillID=@BillID";

                using (var dbc = Helper.GetDbContext(GetCompanyID(), WUserID))
                {
                    if (DbCenter.ExecuteNonQuery(dbc, strSql, rParameters, null, null, null) > 0)
                    {
                        result.ResCode = 1;
                        result.ResData = "更新成功！";
                    }
                    else
                    {
                        result.ResCode = 3;
                        result.ResData = "更新失败！";
                    }
                }
                return WebSerialHelper.SerializeObj(result);
            }
            catch (Exception ex)
            {
                result.ResCode = 3;
                result.ResMessage = ex.Message;
                return WebSerialHelper.SerializeObj(result);
            }
        }

        #endregion

        #region 获取指定ID的配置车班次的行车单分类综合统计

        /// <summary>
        /// Uses ResponseData instead of WebResResult. An empty table still returns code 1.
        /// </summary>
        public string GetCarLoadBillIndexSortInfo(string BillID)
        {
            ResponseData data = new ResponseData();
            data.Code = 3;
            try
            {
                DataTable dt = DALBase.GetCarLoadBillIndexSortInfo(GetFilter(), BillID, WUserID);
                data.Code = 1;
                data.Data = dt;
                return WebSerialHelper.SerializeObj(data);
            }
            catch (Exception ex)
            {
                data.Message = ex.Message;
                return WebSerialHelper.SerializeObj(data);
            }
        }

        #endregion

        #region 获取调度停滞原因（下拉框选择填充)

        public string GetDispatchStopReason(Model.Web_Query.DispatchStopReason model)
        {
            WebResResult result = GetInstanceForWebResult();
            result.ResCode = 3;
            try
            {
                // The literal is just 0. It is passed by ref so the DAL call can supply the total
                // count for SetResDataCount.
                int CountData = 00000;
                DataTable dt = DALBase.GetDispatchStopReason(GetFilter(), model, WUserID, ref CountData);
                WebResultHelper.SetResDataCount(result, CountData);
                result.ResCode = 1;
                result.ResData = dt;
                return WebSerialHelper.SerializeObj(result);
            }
            catch (Exception ex)
            {
                result.ResMessage = ex.Message;
                return WebSerialHelper.SerializeObj(result);
            }
        }

        #endregion

        #region  调度成功率统计(新增) Boss

        /// <summary>
        /// Date range, dispatcher and paging arguments are passed through to DALBase unchanged. The
        /// total count returns through CountData.
        /// </summary>
        public string GetDispatchPercentageList(string DispatchDate_Begin, string DispatchDate_End, string DispatchUserID, int Page, int PageSize)
        {
            WebResResult result = GetInstanceForWebResult();
            DataTable dt = new DataTable();
            result.ResCode = 3;
            int CountData = 0000000;
            try
            {
                dt = DALBase.GetDispatchPercentageList(GetFilter(), DispatchDate_Begin, DispatchDate_End, DispatchUserID, Page, PageSize, WUserID, ref CountData);
                WebResultHelper.SetResDataCount(result, CountData);
                result.ResCode = 1;
                result.ResData = dt;
                return WebSerialHelper.SerializeObj(result);
            }
            catch (Exception ex)
            {
                result.ResMessage = ex.Message;
                return WebSerialHelper.SerializeObj(result);
            }
        }
        #endregion

        #region 调度成功率统计（获取报表类型） Boss

        public string GetBillTypeForDispatchPercentage()
        {
            WebResResult result = GetInstanceForWebResult();
            result.ResCode = 3;
            try
            {
                using (var dbc = Helper.GetDbContext(GetCompanyID(), WUserID))
                {
                    string Where = "";
                    // The filter from BaseGetFilterSQL is added only when GetXNLX returns "2".
                    // Otherwise only the T_Order_Business bill-type condition applies.
                    if (GetXNLX() == "2")
                    {
                        Where = DALBase.BaseGetFilterSQL(Where, "DL.UserID_Serial");
                    }
                    string strsql = string.Format(@"SELECT ID,BillType FROM T_PubBillTypeMap 
                                            WHERE BillTable='T_Order_Business' {0} 
                                            ORDER BY ID", Where);
                    DataTable dt = DbCenter.GetDatatable(dbc, strsql, null, null, null, CommandType.Text);
                    result.ResCode = 1;
                    result.ResData = dt;
                    return WebSerialHelper.SerializeObj(result);
                }
            }
            catch (Exception ex)
            {
                result.ResMessage = ex.Message;
                // On failure, ResData carries the method name, and the exception text is in
                // ResMessage.
                result.ResData = "GetBillTypeForDispatchPercentage";
                return WebSerialHelper.SerializeObj(result);
            }
        }

        #endregion

    }
}
