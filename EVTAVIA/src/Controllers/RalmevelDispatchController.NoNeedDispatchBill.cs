/*
 * Marks a batch of bills as not needing dispatch and returns a serialized WebResResult. One
 * connection first reads the bills' details into a table. Each bill's state is then updated, and
 * detail, process and write-queue records are added through DispatchBillPubClass. A single push
 * message built from the table read at the start goes out after the loop. Code becomes Success
 * only if every step runs without an exception; otherwise the catch returns the Fail set at the
 * start.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// 无需调度提交
        /// </summary>
        /// <param name="CheckData">不需要调度的单据</param>
        /// <returns></returns>
        public string NoNeedDispatchBill(List<CheckDispatchBillInfo> CheckData)
        {
            WebResResult Result = new WebResResult();

            // Starting at Fail lets the catch block return a failure without touching Code; only
            // the end of the try block switches it to Success.
            Result.Code = (int)DBEnum.State.Fail;
            try
            {
                using (DbContext dbc = new WMSDb(DBBase.GetDbModel(), GetLoginAccount))
                {
                    DataTable dt = new DataTable();
                    // The query is built as one text: a base statement, then one formatted
                    // fragment per bill, with the where-part put in front afterwards.
                    string sql = EnumHelper.EnumDescription(DBSql.DispatchBillInfo);

                    foreach (CheckDispatchBillInfo item in CheckData)
                    {
                        sql += string.Format(EnumHelper.EnumDescription(DBSql.DBSqlParam), item.SingleNumber, item.SingleID, item.InWarehouseNumber, item.OutWarehouseNumber);
                    }
                    // sql already holds the base description before the loop, so this check is
                    // false only when that text and every fragment are empty. An empty CheckData
                    // therefore still runs the query.
                    if (!string.IsNullOrEmpty(sql))//取出单据详情，用于对接
                    {
                        // The DispatchBillInfoWhere text is prepended, so it must read correctly
                        // as a prefix to the base text and the fragments.
                        sql = EnumHelper.EnumDescription(DBSql.DispatchBillInfoWhere) + sql;
                        // dt is read before any state update below. It holds the bills as they
                        // were before this call, and it is the table later handed to the message
                        // sender.
                        dt = SqlHelper.ExecuteDataTable(dbc, sql, null, null, null, CommandType.Text);
                    }
                    foreach (CheckDispatchBillInfo item in CheckData)
                    {
                        // The template takes 18 arguments in fixed positions and repeats
                        // SingleNumber, SingleID and SingleType several times. Any change to its
                        // placeholders must keep this argument order in step. The returned row
                        // count is not checked, so a bill that matches no row still gets the
                        // records below.
                        string SQLText = string.Format(EnumHelper.EnumDescription(DBSql.DispatchBillChangePlannedState), item.SingleNumber, item.SingleID, item.SingleType, item.SingleNumber, item.SingleID, item.SingleID, item.SingleState, item.SingleType, item.SingleNumber, item.OutWarehouseNumber, GetLoginName(), DateTime.Now.ToString(), item.SingleNumber, item.SingleID, GetLoginName(), item.SingleNumber, item.SingleID, item.SingleType);
                        //更新单据状态为已调度，调度时间为当前时间
                        int Success = SqlHelper.ExecuteNonQuery(dbc, SQLText, null, null, null, null);
                        // A new DispatchBillPubClass is made for each bill and is used only for
                        // that bill's three inserts.
                        DispatchBillPubClass PubClass = new DispatchBillPubClass();
                        //已调度，插入数据
                        PubClass.SetDispatchBillData(new DispatchBillPubClass.Belrator_DispatchBillBodyDetail
                        {
                            单据明细表记录员 = GetLoginAccount,
                            仓库ID = GetWarehouseID,
                            单据ID = item.SingleID,
                            单据编号 = item.SingleNumber,
                        });
                        // The process record uses the outgoing warehouse number as its warehouse,
                        // while the detail record above uses the login warehouse.
                        PubClass.SetDispatchBillData(new DispatchBillPubClass.Belrator_DispatchBillCourse
                        {
                            单据流程表记录员 = GetLoginAccount,
                            单据ID = item.SingleID,
                            单据编号 = item.SingleNumber,
                            仓库ID = item.OutWarehouseNumber,
                            单据流程 = DispatchBillPubClass.Steps.Plan,
                            单据流程说明 = EnumHelper.EnumDescription(WebLogType.Msg.NoNeedDispatch),
                            操作人 = GetLoginName(),
                            外部链接ID = "",
                            外部单据编号 = "",
                        });
                        //插入写入领用单需要的队列表
                        PubClass.InsertWriteGraspBillModel(new Model.JsonClass.DispatchWriteGraspBillModel
                        {
                            仓库ID = GetWarehouseID,
                            单据编号 = item.SingleNumber,
                            单据ID = item.SingleID,
                            预留字段 = "",
                            角色 = GetLoginAccount
                        });
                    }

                    // One message covers the whole batch. It is sent after every bill is updated,
                    // but it carries the table read before the updates.
                    SendMessageXG m = new SendMessageXG();
                    SendMessageXG.SendMessageDispatchModel messagemodel = new SendMessageXG.SendMessageDispatchModel();
                    messagemodel.MessageBasic = (int)DBEnum.MessageBasic.YYT;
                    messagemodel.AccessType = (int)LogAccessType.CloundAccess;
                    messagemodel.FuncName = (int)LogFunName.NoNeedDispatch;
                    messagemodel.AppOpenType = (int)DBEnum.AppOpenType.Url;
                    messagemodel.LoginName = GetLoginName();
                    messagemodel.DbmodelID = GetDbmodelID;
                    messagemodel.LoginAccount = GetLoginAccount;
                    messagemodel.WarehouseID = GetWarehouseID;
                    messagemodel.UserID = GetUserID;
                    m.SendMessageDispatch(dt, messagemodel);
                    Result.Code = (int)DBEnum.State.Success;
                    Result.Msg = EnumHelper.EnumDescription(WebLogType.Msg.NoNeedDispatchSubmitSuccess);//提交单据成功
                    return Result.Result();
                }
            }
            catch (Exception ex)
            {
                // The exception text goes to ExMsg while Msg gets the generic failure text; Code
                // keeps the Fail value set at the start.
                Result.ExMsg = GetEX(ex);
                Result.Msg = EnumHelper.EnumDescription(WebLogType.Msg.Fail);
                return Result.Result();
            }
        }
    }
}
