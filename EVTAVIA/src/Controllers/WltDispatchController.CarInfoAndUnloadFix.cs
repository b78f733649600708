/*
 * Controller actions for dispatch bills and dispatch vehicles, each returning a WebResResult
 * serialized as a string by WebAPIService.WebMsgResult. The unload repair action reads bill rows
 * through a DbContext bound to the current mobile user. It runs per-row unload and course updates
 * through DispatchBillPubClass, then sends pushes via SendMessageXG to two receiver sets. The two
 * vehicle actions pass their arguments to the BaseWEBEditionName instance chosen by CurEditionName
 * and only wrap its result or exception. Every action catches exceptions and reports ex.Message in
 * Description instead of throwing.
 */
using DBUtility;
using DBUtility.WEBEditionName;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.Http;
using System.Net.Http;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        #region 修复卸车数据和刷新数据   
        /// <summary>
        /// 修复卸车数据和刷新数据(这里是修改了刷新卸车数据之前的数据)
        /// </summary>
        /// <param name="billID"></param>
        /// <returns></returns>
        public String InvalidCarLoadBillIndex(String billID)
        {
            // Result starts as the failure code and is switched to OptSuccess only on the refresh
            // path, so every other return, including the no-pending-record one, reports failure.
            WebResResult webResult = new WebResResult();
            webResult.Result = Parameter.WEBOperationFailure;
            try
            {
                if (!string.IsNullOrEmpty(billID))
                {
                    string sqlStr;
                    // The context is created just before the inner try so that its finally block
                    // disposes it on every return and on any exception thrown inside.
                    DbContext context = new DbContext(DBUtility.ContextEnum.Base_SysdbContext, this.CurMobileUserID);
                    try
                    {
                        // This one anonymous object supplies the BillID parameter to every query
                        // and scalar call below.
                        object value = new
                        {
                            BillID = billID
                        };
                        string conditon = Resources.Resource.BILLIDEQUEL;
                        Nullable<int> tran = null;
                        // A positive count stops the repair outright; nothing has been written yet
                        // at this point, so returning here leaves the data unchanged.
                        int count = context.ExecuteSingle<int>(Parameter.timeOut, conditon, value, null, tran, CommandType.Text);
                        if (count > 0)
                        {
                            webResult.Description = Resources.Resource.TheBillPartFormBefore;
                            return WebAPIService.WebMsgResult(webResult);
                        }
                        // mainDt and outDt are obtained before the unload loop runs, so the pushes
                        // sent at the end are addressed from rows read before this refresh changed
                        // anything.
                        DataTable mainDt = this.ValidateBillIDIsSecessd(billID);
                        sqlStr = string.Format(Resources.Resource.QuerySingleCarLoadBillIndex);
                        DataTable outDt = context.ExecuteDataTable(sqlStr, value, null, tran, CommandType.Text);
                        // sqlStr now holds the pending-count query, which is not executed until
                        // the ExecuteScalar call further down.
                        sqlStr = string.Format(Resources.Resource.QueryWaitGraspCountByBillID);
                        DataTable inDt = context.ExecuteDataTable(string.Format(Resources.Resource.QueryCurrentCarLoadBillIndex), value, null, tran, CommandType.Text);
                        DispatchBillPubClass dispatchPubClass = new DispatchBillPubClass();

                        // Each current load row triggers one unload registration for its device
                        // and car. These writes happen before rtCount is checked, so they remain
                        // in place even when the method later reports that no pending record
                        // exists.
                        foreach (DataRow row in inDt.Rows)
                        {
                            Model.JsonClass.DispatchWriteGraspBillModel model = new Model.JsonClass.DispatchWriteGraspBillModel();
                            model.EditionName = this.CurEditionName;
                            model.CurUserID = this.CurMobileUserID;
                            model.DeviceIMEI = Convert.ToString(row["DeviceIMEI"]);
                            model.CarID = Convert.ToString(row["CarID"]);
                            model.BillID = billID;
                            model.GraspType = Resources.Resource.GRASPTYPE;
                            //办理卸货（更新，增加主管理表内容）
                            dispatchPubClass.Belrator_DispatchBillInfoGrasp(model);
                        }
                        // rtDt is read after the unload registrations above. rtCount then decides
                        // whether its rows are processed and whether any push is sent.
                        DataTable rtDt = context.ExecuteDataTable(string.Format(Resources.Resource.QueryWaitGraspPersonByBillID), value, null, tran, CommandType.Text);
                        Nullable<CommandType> commandType = null;
                        int rtCount = context.ExecuteScalar<int>(sqlStr, value, null, tran, commandType);
                        if (rtCount > 0)
                        {
                            // For each pending row, a course entry at the Grasp step is written
                            // first. Then the bill index for that car and sender is updated with
                            // both position fields and both YiCi fields set to empty strings. The
                            // boolean results of both calls are not checked.
                            foreach (DataRow row in rtDt.Rows)
                            {
                                DispatchBillPubClass.Belrator_DispatchBillCourse model = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                                model.CurUserID = this.CurMobileUserID;
                                model.CarID = Convert.ToString(row["CarID"]);
                                model.NowSenderID = Convert.ToString(row["NowSenderID"]);
                                model.ReceiverUserID = Convert.ToString(row["ReceiverUserID"]);
                                model.CurrStepEnt = DispatchBillPubClass.Steps.Grasp;
                                model.CarLoadType = Resources.Resource.CARGASPLOADTYPE;
                                model.OperatorName = this.CurMobileUserName;
                                // The bill number is the resource prefix followed by the row's
                                // BillID, so a row value of 123 becomes that prefix directly
                                // joined to 123.
                                model.BillID = Resources.Resource.BILLIDPREFIX + Convert.ToString(row["BillID"]);
                                model.Remark = Resources.Resource.DISPATCHGRASPREMARK;
                                bool boo = dispatchPubClass.Belrator_DispatchBillCourseI(model);
                                DispatchBillPubClass.UpdateBelratorKHTBillIndexModel update = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                                update.CurUserID = this.CurMobileUserID;
                                update.CarID = Convert.ToString(row["CarID"]);
                                update.NowSenderID = Convert.ToString(row["NowSenderID"]);
                                update.CurrPositionLongitude = "";
                                update.CurrPositionLatitude = "";
                                update.YiCiID = "";
                                update.YiCiName = "";

                                bool isUpdate = dispatchPubClass.UpdateBelratorKHTBillIndex(update);
                            }
                            // Two pushes go out with identical settings: the first to the
                            // receivers found in mainDt, the second to those in outDt.
                            SendMessageXG wo = new SendMessageXG();
                            SendMessageXG.SendMessageDispatchModel send = new SendMessageXG.SendMessageDispatchModel();
                            send.ClientId = Parameter.JPushDispatchClientId;
                            send.MessagePromptTone = Parameter.MessagePromptTone;
                            send.MessageShakeTime = Parameter.MessageShakeTime;
                            send.ValvoZa = Parameter.JPushDispatchValvoZa;
                            send.SenderName = this.CurMobileUserName;
                            send.CompanyID = this.CurMobileCompanyID;
                            send.CurActivityID = CurMobileUserID;
                            send.EditionName = this.CurEditionName;
                            send.DeviceType = this.CurMobileDeviceType;
                            wo.StackingReceiverJPushSpeciality(mainDt, send);
                            // A fresh model is built for the second push instead of reusing the
                            // first, so any state the first StackingReceiverJPushSpeciality call
                            // may have left on it does not carry over.
                            send = new SendMessageXG.SendMessageDispatchModel();
                            send.ClientId = Parameter.JPushDispatchClientId;
                            send.MessagePromptTone = Parameter.MessagePromptTone;
                            send.MessageShakeTime = Parameter.MessageShakeTime;
                            send.ValvoZa = Parameter.JPushDispatchValvoZa;
                            send.SenderName = this.CurMobileUserName;
                            send.CompanyID = this.CurMobileCompanyID;
                            send.CurActivityID = CurMobileUserID;
                            send.EditionName = this.CurEditionName;
                            send.DeviceType = this.CurMobileDeviceType;
                            wo.StackingReceiverJPushSpeciality(outDt, send);
                            webResult.Result = Parameter.OptSuccess;
                            webResult.Description = Resources.Resource.REFRESHSUCCESS;
                            return WebAPIService.WebMsgResult(webResult);
                        }
                        // Reached when the count query returns zero or less. Result still holds
                        // the failure code, although the unload loop above may already have run.
                        webResult.Description = Resources.Resource.NOWAITGRASPRECORD;
                        return WebAPIService.WebMsgResult(webResult);
                    }
                    finally
                    {
                        if (context != null)
                        {
                            context.Dispose();
                        }
                    }
                }
                // A null or empty billID ends here without opening a database context.
                webResult.Description = Resources.Resource.BILLIDISNULL;
                return WebAPIService.WebMsgResult(webResult);
            }
            catch (Exception ex)
            {
                // Any exception lands here with Result still at the failure code and the exception
                // message as Description. This includes one thrown by the disposal in the finally
                // block. The method does not undo calls that completed before the exception.
                webResult.Description = ex.Message;
                return WebAPIService.WebMsgResult(webResult);
            }
        }
        #endregion

        #region 装车发货查询车辆信息
        /// <summary>
        /// 装车发货查询车辆信息
        /// </summary>
        /// <param name="carID">调度车"""车"""信息主键ID</param>
        /// <param name="driverUserID">司机ID</param>
        /// <param name="dischargerUserIDs">司机信息（车）用余装车人员（司机多个装车人员默认第一个卸车人员）</param>
        /// <param name="isStop">是否启用 1.表示：启用 2.表示：未启用</param>
        /// <param name="deviceImei">停靠设备ID</param>
        /// <param name="page">页数</param>
        /// <param name="pageSize">显示个数</param>
        /// <returns></returns>
        public String GetDispatchCarInfo(String carID, String driverUserID, String dischargerUserIDs, String isStop, string deviceImei, int page, int pageSize)
        {
            int records = 0;
            WebResResult webResult = new WebResResult();
            try
            {
                // The edition name selects which BaseWEBEditionName implementation answers the
                // query. The page of rows comes back as a DataTable, and records is filled by
                // reference and returned as Records next to it.
                BaseWEBEditionName webName = BaseWEBEditionName.GetInstance(this.CurEditionName);
                DataTable mainDt = webName.DispatchWCFGetDispatchCarInfo(carID, driverUserID, dischargerUserIDs, isStop, deviceImei, ref records, page, pageSize, this.CurMobileUserID);                
                webResult.QueryResult = mainDt;
                webResult.Records = records;
                webResult.Result = Parameter.OptSuccess;
                return WebAPIService.WebMsgResult(webResult);
            }
            catch (Exception ex)
            {
                // Result is not assigned on this path, so it keeps whatever value WebResResult
                // starts with. QueryResult is set to an empty table rather than left unset, so the
                // caller still receives a table.
                webResult.Description = ex.Message;
                webResult.QueryResult = new DataTable();
                return WebAPIService.WebMsgResult(webResult);
            }
        }
        #endregion

        #region 添加与修改调度车辆信息
        /// <summary>
        /// 添加与修改调度车辆信息
        /// </summary>
        /// <param name="carID">主键ID</param>
        /// <param name="carCode">车牌号（带省份汉子）</param>
        /// <param name="carName">车辆类型（大车、小车）</param>
        ///<param name="deviceImei">停靠设备ID</param>
        ///<param name="volume">体积</param>
        ///<param name="weight">重量</param>
        /// <param name="driverUserID">司机ID（添加：为车管理员）</param>
        /// <param name="dischargerUserIDs">司机信息（车）用余装车人员（司机多个装车人员默认第一个装车人员）</param>
        /// <param name="dischargerUserNames">司机信息（车）用余装车人员姓名</param>
        /// <returns></returns>
        public String InsertORAlterDispatchCarInfo(String carID, String carCode, String carName, String deviceImei, String volume, String weight, String driverUserID, String dischargerUserIDs, String dischargerUserNames)
        {
            string msg = "";
            int records = 0;
            WebResResult webResult = new WebResResult();
            try
            {

                // Unlike the query action, this call passes DbName rather than the user ID. The
                // number written back through records becomes Result directly, so the
                // implementation's count doubles as the outcome code, and its returned message
                // becomes Description.
                msg = BaseWEBEditionName.GetInstance(this.CurEditionName).InsertORAlterDispatchCarInfo(carID, carCode, carName, deviceImei, volume, weight, driverUserID, dischargerUserIDs, dischargerUserNames, ref records, this.DbName);
                webResult.Result = records;
                webResult.Description = msg;
                return WebAPIService.WebMsgResult(webResult);
            }
            catch (Exception ex)
            {
                // On exception Result is forced to the failure code, replacing any value records
                // might have produced, and QueryResult gets an empty table as in the query action.
                webResult.Result = Parameter.WEBOperationFailure;
                webResult.Description = ex.Message;
                webResult.QueryResult = new DataTable();
                return WebAPIService.WebMsgResult(webResult);
            }
        }
        #endregion
    }

    
}
