/*
 * Handles one dispatch request for a car-load bill. It builds a SET list for T_BelratorCarLoad
 * from the driver, car, up to five discharger ids and the date, and composes a remark from a
 * stored procedure and user names. For each dispatch detail row it calls DispatchBillPubClass
 * helpers and appends three statements to one SQL batch, which then runs together with the
 * T_BelratorCarLoad update. The stored driver and date are compared with the new ones to pick a
 * change code, and a successful batch leads to bill writing and push messages. The result is a
 * JSON ResponseData: 100 on success, -1 with a message on any failure or exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using EVVOLIA.Common;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// 设置派车信息(手机端)
        /// </summary>
        public string SetBelratorCarLoadDispatchInfo(string carloadbillid, string carid, string dispatchdate, string driveruserid, string dischargeruserids, string dischargerusernames)
        {
            // Despite its name, this accumulates the SQL batch: per-row statements from the detail
            // loop, then the T_BelratorCarLoad update appended last.
            string pushResultStr = "";
            // Comma-separated SET list for T_BelratorCarLoad. The driver assignment always comes
            // first, so every later piece can start with a comma.
            string strSql = "";
            // Stays -1 unless the later lookup finds a T_BelratorCarLoad row for the bill; then it
            // becomes 1. This value selects new-dispatch or change messaging.
            int intRes = -1;
            // Change code against the stored row: 0 means no change, 1 means the driver changed, 2
            // means the date changed, and 3 means both changed.
            int returnZtInt = 0;
            ResponseData responseData = new ResponseData();
            try
            {
                // A driver is mandatory. Without one the method returns -1 before touching any
                // database.
                if (!string.IsNullOrEmpty(driveruserid))
                {
                    strSql = strSql + "driveruserid='" + QuoteSqlValue(driveruserid) + "'";
                }
                else
                {
                    BaseCommonFunction.AddResponseData(responseData, -1);
                    JsonMessageCommonFunction.AddJsonMessage(responseData, "登录账号不存在");
                    return FormatHelper.ToResponseDataJson(responseData);
                }
                // An empty carid or dispatchdate leaves that column unchanged in
                // T_BelratorCarLoad. The course and history statements still write the value as
                // given.
                if (!string.IsNullOrEmpty(carid))
                {
                    strSql = strSql + ",carid='" + QuoteSqlValue(carid) + "'";
                }
                if (!string.IsNullOrEmpty(dischargeruserids))
                {
                    // Ids map by position to columns dischargeruserid1 to dischargeruserid5. For
                    // example, "a,b" appends ",dischargeruserid1='a',dischargeruserid2='b'". Slots
                    // not mentioned keep their stored values.
                    var idsArr = dischargeruserids.Split(new char[1] { ',' });
                    if (idsArr.Length > 0)
                    {
                        for (int i = 0; i < idsArr.Length; i++)
                        {
                            // Ids after the fifth are dropped without notice, but the name lookup
                            // further down still lists every id in the remark.
                            if (i < 5)
                            {
                                var insert = new string[6];
                                insert[0] = strSql;
                                insert[1] = ",dischargeruserid";
                                insert[2] = (i + 1).ToString();
                                insert[3] = "='";
                                // Each value is passed through QuoteSqlValue so that an embedded
                                // quote cannot end the literal early.
                                insert[4] = QuoteSqlValue(idsArr[i]);
                                insert[5] = "'";
                                strSql = string.Concat(insert);
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(dispatchdate))
                {
                    strSql = strSql + ",dispatchdate='" + QuoteSqlValue(dispatchdate) + "'";
                }

                // Not SQL: this collects the human-readable remark for the dispatch course record,
                // e.g. "车辆:X;派车日期:D;司机:Y;卸货员:A,B;".
                string strSql1 = "";
                using (DbContext context = DbContext.ToLocal(ConfigHelper.LocalConnStr, DataContext))
                {
                    //判断派车段数是否超过方案
                    string strQuery = string.Format("Pr_Belrator_CalculateCarMaxSegmentCountNew");
                    // The procedure runs on the local connection with bill, driver and car, and
                    // only its first row is read. Its output only feeds the remark and never stops
                    // the dispatch; with no rows the remark simply lacks these parts.
                    DataTable tableData = context.ExecuteDataTable(strQuery, new { carloadbillid, driveruserid, carid }, null, null, CommandType.StoredProcedure);
                    if (tableData.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(tableData.Rows[0]["VehicleNo"])))
                        {
                            strSql1 = strSql1 + "车辆:" + Convert.ToString(tableData.Rows[0]["VehicleNo"]) + ";";
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(tableData.Rows[0]["errorMosg"])))
                        {
                            strSql1 = strSql1 + "车辆最大派车段数:" + Convert.ToString(tableData.Rows[0]["errorMosg"]) + ";";
                        }
                        if (!string.IsNullOrEmpty(dispatchdate))
                        {
                            strSql1 = strSql1 + "派车日期:" + dispatchdate + ";";
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(tableData.Rows[0]["UserName"])))
                        {
                            strSql1 = strSql1 + "司机:" + Convert.ToString(tableData.Rows[0]["UserName"]) + ";";
                        }
                    }
                    // Turns the id list into an IN list by replacing each comma with "','". For
                    // example, "u1,u2" becomes in ('u1','u2'). A null list is treated as empty.
                    strQuery = "select UserName from T_User where UserId in ('" + QuoteSqlValue(dischargeruserids ?? "").Replace(",", "','") + "')";

                    DataTable tableCarLoad = context.ExecuteDataTable(strQuery, null, null, null, CommandType.Text);

                    string strError = "";
                    foreach (DataRow row in tableCarLoad.Rows)
                    {
                        // Names are joined with a trailing comma each. The trailing comma is
                        // trimmed below before the "卸货员:" part is added.
                        strError = strError + Convert.ToString(row["UserName"]) + ",";
                    }
                    if (!string.IsNullOrEmpty(strError))
                    {
                        strSql1 = strSql1 + "卸货员:" + strError.Trim().TrimEnd(',') + ";";
                    }
                }

                // Unlike the procedure above, this reads through the main SqlConnStr connection.
                // The rows found here drive both the helper updates and, after a successful batch,
                // the bill-writing loop.
                DataTable tableCarLoadBill = new SqlHelper(ConfigHelper.SqlConnStr, DataContext).ExecuteDataSet("select DispatchCarInfoTableId,CarLoadBillId from T_BelratorDispatchBillBodyDetail where CarLoadBillId='" + QuoteSqlValue(carloadbillid) + "'").Tables[0];
                // When the bill has no detail rows, no per-row statements, course records or KHT
                // updates happen. The batch then holds only the T_BelratorCarLoad update.
                if (tableCarLoadBill.Rows.Count > 0)
                {
                    DBUtility.DispatchBillPubClass pubClass = new DBUtility.DispatchBillPubClass();
                    foreach (DataRow r in tableCarLoadBill.Rows)
                    {
                        DBUtility.DispatchBillPubClass.Belrator_DispatchBillBodyDetail detail = new DBUtility.DispatchBillPubClass.Belrator_DispatchBillBodyDetail();
                        detail.临时DataContext = DataContext;
                        detail.LoginUser = CurrentUser;
                        detail.DispatchCarInfoTableId = Convert.ToString(r["DispatchCarInfoTableId"]);
                        detail.CarLoadBillId = Convert.ToString(r["CarLoadBillId"]);
                        // Each detail row is updated through the helper before the per-row loop
                        // below. The boolean result is ignored, so a failed update does not stop
                        // the request.
                        bool isFinal_0 = pubClass.UpdateBelratorDispatchBillBodyDetail(detail);
                    }

                    // This second table, from the helper, must supply CarLoadBillId,
                    // SourceBillCode, DispatchCarInfoTableId, GoodsCode, SourceCompanyId,
                    // GoodsName, VehicleNo, DeliveryCount and SourceCompany, since all of them are
                    // read below.
                    DataTable tableCarLoadBill1 = new DBUtility.DispatchBillPubClass(CurrentUser).GetCarLoadBillDetailTable(carloadbillid, DataContext);
                    foreach (DataRow r in tableCarLoadBill1.Rows)
                    {
                        string strContent = pushResultStr;
                        // Three statements per row. The first marks the detail row dispatched
                        // (DispatchState=1). The second overwrites the matching course row with
                        // the new driver, date, car and goods data. The third inserts a history
                        // row with HandleState 2, Type 1 and IsDelete 0, stamped with the server's
                        // local time.
                        string[] strAllContentArr ={
                            "UPDATE T_BelratorDispatchBillBodyDetail SET DispatchState=1 WHERE CarLoadBillId='",
                            QuoteSqlValue(Convert.ToString(r["CarLoadBillId"])),
                            "' AND SourceBillCode='",
                            QuoteSqlValue(Convert.ToString(r["SourceBillCode"])),
                            "' AND DispatchCarInfoTableId='",
                            QuoteSqlValue(Convert.ToString(r["DispatchCarInfoTableId"])),
                            "';UPDATE T_BelratorCarLoadDispatchCourse SET DriverUserId='",
                            QuoteSqlValue(driveruserid),
                            "',DispatchDate='",
                            QuoteSqlValue(dispatchdate),
                            "',UpdateUserId='",
                            QuoteSqlValue(CurrentUserId),
                            "',UpdateDate='",
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            "',CarId='",
                            QuoteSqlValue(carid),
                            "',GoodsCode='",
                            QuoteSqlValue(Convert.ToString(r["GoodsCode"])),
                            "',SourceCompanyId='",
                            QuoteSqlValue(Convert.ToString(r["SourceCompanyId"])),
                            "',SourceBillCode='",
                            QuoteSqlValue(Convert.ToString(r["SourceBillCode"])),
                            "' WHERE CarLoadBillId='",
                            QuoteSqlValue(Convert.ToString(r["CarLoadBillId"])),
                            "' AND DispatchCarInfoTableId='",
                            QuoteSqlValue(Convert.ToString(r["DispatchCarInfoTableId"])),
                            "';INSERT INTO T_BelratorCarLoadDispatchHistory(DispatchCarInfoTableId,GoodsName,SourceBillCode,CarLoadBillId,VehicleNo,CarId,DeliveryCount,SourceCompany,HandleState,DispatchDate,DriverUserId,Type,CreateUserId,CreateDate,IsDelete,GoodsCode,SourceCompanyId) values('",
                            QuoteSqlValue(Convert.ToString(r["DispatchCarInfoTableId"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["GoodsName"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["SourceBillCode"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["CarLoadBillId"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["VehicleNo"])),
                            "','",
                            QuoteSqlValue(carid),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["DeliveryCount"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["SourceCompany"])),
                            "',2,'",
                            QuoteSqlValue(dispatchdate),
                            "','",
                            QuoteSqlValue(driveruserid),
                            "',1,'",
                            QuoteSqlValue(CurrentUserId),
                            "','",
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            "',0,'",
                            QuoteSqlValue(Convert.ToString(r["GoodsCode"])),
                            "','",
                            QuoteSqlValue(Convert.ToString(r["SourceCompanyId"])),
                            "');"
                        };
                        // The per-row UPDATE/UPDATE/INSERT statements are only collected here. The
                        // whole batch, plus the T_BelratorCarLoad update added later, runs as a
                        // single ExecuteNonQuery call. The helper calls in this loop run before
                        // that batch, so they see the course rows as they were before this
                        // request.
                        pushResultStr = strContent + string.Concat(strAllContentArr);

                        DBUtility.DispatchBillPubClass.Belrator_DispatchBillCourse courseModel = new DBUtility.DispatchBillPubClass.Belrator_DispatchBillCourse();
                        courseModel.临时DataContext = DataContext;
                        courseModel.DispatchCarInfoTableId = Convert.ToString(r["DispatchCarInfoTableId"]);
                        courseModel.CarLoadBillId = Convert.ToString(r["CarLoadBillId"]);
                        courseModel.VehicleNo = Convert.ToString(r["VehicleNo"]);
                        courseModel.Step = DBUtility.DispatchBillPubClass.Steps.Dispatch;
                        courseModel.OperateName = "派车";
                        courseModel.OperateUserId = CurrentUserId;
                        // Trailing semicolons and then commas are trimmed. For example,
                        // "车辆:X;司机:Y;" becomes "车辆:X;司机:Y" before it is stored as the course
                        // remark.
                        courseModel.Remark = strSql1.Trim().TrimEnd(';').TrimEnd(',');
                        courseModel.返回前台提示 = "";
                        // Adds a course record with step Dispatch for this row. The return value
                        // is ignored, like the other helper results in this loop.
                        bool isFinal_0 = pubClass.AddBelratorDispatchBillCourse(courseModel);

                        DBUtility.DispatchBillPubClass.UpdateBelratorKHTBillIndexModel solveModelKHT = new DBUtility.DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                        solveModelKHT.临时DataContext = DataContext;
                        solveModelKHT.DispatchCarLoadCourseId = Convert.ToString(r["DispatchCarInfoTableId"]);//派车车次表唯一标识
                        solveModelKHT.CarLoadBillId = Convert.ToString(r["CarLoadBillId"]);//派车单唯一标识
                        solveModelKHT.激活值传入carid = carid;//激活值传入carid
                        solveModelKHT.isOnlyCal = "0";//是否只计算不更新"1"代表只计算不更新
                        solveModelKHT.激活值传入driveruserid = driveruserid;
                        solveModelKHT.激活值传入dispatchdate = dispatchdate;//激活值传入dispatchdate
                        // The new car, driver and date are passed in directly because the batch
                        // that writes them has not run yet. isOnlyCal "0" requests a real update.
                        bool isFinal_1 = pubClass.UpdateBelratorDriverKHTIndexDispatchNew(solveModelKHT);//更新KHT指标信息

                        DBUtility.DispatchBillPubClass.SubmitBillDispatchDataModel submitModel = new DBUtility.DispatchBillPubClass.SubmitBillDispatchDataModel();
                        submitModel.临时DataContext = DataContext;
                        submitModel.LoginUser = CurrentUser;
                        submitModel.DispatchCarInfoTableId = Convert.ToString(r["DispatchCarInfoTableId"]);//派车车次表唯一标识
                        submitModel.CarLoadBillId = Convert.ToString(r["CarLoadBillId"]);
                        submitModel.DriverUserId = driveruserid;//激活值传入driveruserid
                        submitModel.DispatchDate = dispatchdate;//激活值传入dispatchdate
                        submitModel.isPickModify = "0";

                        // Submits the dispatch for this row with the new driver and date and
                        // isPickModify "0". A false result does not stop the loop or the batch.
                        bool isFinal_2 = pubClass.Belrator_Dispatch(submitModel);
                    }
                }

                // The stored driver and date are read before the batch runs, so the comparison
                // below is against the values as they were before this request.
                DataTable tableOld = new SqlHelper(ConfigHelper.SqlConnStr, DataContext).ExecuteDataSet("select driveruserid,dispatchdate from T_BelratorCarLoad where carloadbillid='" + QuoteSqlValue(carloadbillid) + "'").Tables[0];
                if (tableOld.Rows.Count > 0)
                {
                    intRes = 1;
                    // This is an exact string comparison. A stored value of DBNull reads as "", so
                    // a missing stored driver counts as a change whenever a driver is given. A
                    // date whose stored text form differs from the input text also counts as
                    // changed.
                    if (Convert.ToString(tableOld.Rows[0]["driveruserid"]) != driveruserid)
                    {
                        returnZtInt = 1;
                    }
                    if (Convert.ToString(tableOld.Rows[0]["dispatchdate"]) != dispatchdate)
                    {
                        // Worked cases: driver differs and date equal gives 1; driver equal and
                        // date differs gives 2; both differ gives 1 and then 3.
                        if (returnZtInt == 1)
                        {
                            returnZtInt = 3;
                        }
                        else
                        {
                            returnZtInt = 2;
                        }
                    }
                }
                DataTable tableOldUser = new DataTable();
                if (returnZtInt > 0)
                {
                    // Fetched before the batch with flag 0, so this table reflects the recipients
                    // before the update. It is used only for the ReceiverType 3 change message.
                    tableOldUser = GetDispatchUserTable(carloadbillid, driveruserid, 0);
                }
                // The format puts the bill id in {0} and the SET list in {1}. Appending this last
                // makes the whole request a single ExecuteNonQuery call.
                pushResultStr = pushResultStr + string.Format("UPDATE T_BelratorCarLoad set {1} WHERE carloadbillid='{0}';", QuoteSqlValue(carloadbillid), strSql);
                // Success is judged by the helper reporting more than zero affected rows for the
                // batch as a whole. The helper calls made earlier are not undone when this fails.
                if (new SqlHelper(ConfigHelper.SqlConnStr, DataContext).ExecuteNonQuery(pushResultStr) > 0)
                {
                    DBUtility.PhoneInterface.SendMessageXG sendMessage = new DBUtility.PhoneInterface.SendMessageXG();
                    DataTable tableDriver = new DataTable();
                    DataTable tableUser = new DataTable();
                    // This loops over the rows of the first detail query, not the helper's detail
                    // table, and passes the requested bill id as MainCarLoadBillId.
                    foreach (DataRow r in tableCarLoadBill.Rows)
                    {
                        DBUtility.DispatchBillPubClass graspPubClass = new DBUtility.DispatchBillPubClass();
                        Model.JsonClass.DispatchWriteGraspBillModel graspModel = new Model.JsonClass.DispatchWriteGraspBillModel();
                        graspModel.LoginUser = CurrentUser;
                        graspModel.临时DataContext = DataContext;
                        graspModel.CarLoadBillId = Convert.ToString(r["CarLoadBillId"]);
                        graspModel.DispatchCarInfoTableId = Convert.ToString(r["DispatchCarInfoTableId"]);
                        graspModel.MainCarLoadBillId = carloadbillid;
                        bool isWrite = graspPubClass.DispatchWriteGraspBill(graspModel);
                    }
                    // intRes is -1 only when no T_BelratorCarLoad row existed. This path sends
                    // new-dispatch messages (MessageType 1) to the driver and then to the staff.
                    // Otherwise, change messages (MessageType 2) go out only when returnZtInt is
                    // above 0.
                    if (intRes == -1)
                    {
                        // The driver table is fetched after the batch, so it reflects the newly
                        // assigned driver.
                        tableDriver = GetDispatchDriverTable(carloadbillid);
                        DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel messageModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                        messageModel.MessageType = 1;
                        messageModel.PushType = 1;
                        messageModel.ReceiverType = 1;
                        messageModel.ChangeType = 0;
                        messageModel.CreateUserId = CurrentUserId;
                        messageModel.CreateUserName = CurrentUserName;
                        messageModel.临时DataContext = DataContext;
                        messageModel.LoginUser = CurrentUser;
                        messageModel.CompanyId = CurrentCompanyId;
                        sendMessage.SendDispatchMessage(tableDriver, messageModel);
                        // Flag 1, fetched after the batch, so the staff list reflects the new
                        // assignment.
                        tableUser = GetDispatchUserTable(carloadbillid, driveruserid, 1);
                        messageModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                        messageModel.MessageType = 1;
                        messageModel.PushType = 1;
                        messageModel.ReceiverType = 2;
                        messageModel.ChangeType = 0;
                        messageModel.CreateUserId = CurrentUserId;
                        messageModel.CreateUserName = CurrentUserName;
                        messageModel.临时DataContext = DataContext;
                        messageModel.LoginUser = CurrentUser;
                        messageModel.CompanyId = CurrentCompanyId;
                        sendMessage.SendDispatchMessage(tableUser, messageModel);
                    }
                    else
                    {
                        // No message is sent when an existing row kept both its driver and its
                        // date.
                        if (returnZtInt > 0)
                        {
                            tableDriver = GetDispatchDriverTable(carloadbillid);
                            DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel changeModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                            changeModel.MessageType = 2;
                            changeModel.PushType = 1;
                            changeModel.ReceiverType = 1;
                            changeModel.ChangeType = returnZtInt;
                            changeModel.CreateUserId = CurrentUserId;
                            changeModel.CreateUserName = CurrentUserName;
                            changeModel.临时DataContext = DataContext;
                            changeModel.LoginUser = CurrentUser;
                            changeModel.CompanyId = CurrentCompanyId;
                            sendMessage.SendDispatchMessage(tableDriver, changeModel);
                            // The message to the previous recipients (ReceiverType 3) goes out for
                            // codes 1 and 3. When only the date changed (code 2), it is skipped.
                            if (returnZtInt != 2)
                            {
                                changeModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                                changeModel.MessageType = 2;
                                changeModel.PushType = 1;
                                changeModel.ReceiverType = 3;
                                changeModel.ChangeType = returnZtInt;
                                changeModel.CreateUserId = CurrentUserId;
                                changeModel.CreateUserName = CurrentUserName;
                                changeModel.临时DataContext = DataContext;
                                changeModel.LoginUser = CurrentUser;
                                changeModel.CompanyId = CurrentCompanyId;
                                sendMessage.SendDispatchMessage(tableOldUser, changeModel);
                            }
                            tableUser = GetDispatchUserTable(carloadbillid, driveruserid, 1);
                            changeModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                            changeModel.MessageType = 2;
                            changeModel.PushType = 1;
                            changeModel.ReceiverType = 2;
                            changeModel.ChangeType = returnZtInt;
                            changeModel.CreateUserId = CurrentUserId;
                            changeModel.CreateUserName = CurrentUserName;
                            changeModel.临时DataContext = DataContext;
                            changeModel.LoginUser = CurrentUser;
                            changeModel.CompanyId = CurrentCompanyId;
                            sendMessage.SendDispatchMessage(tableUser, changeModel);
                        }
                    }
                    // Code 100 marks success. Bill writing and message sending above do not affect
                    // this outcome.
                    BaseCommonFunction.AddResponseData(responseData, 100);
                    JsonMessageCommonFunction.AddJsonMessage(responseData, "数据更新成功");
                }
                else
                {
                    // This is reached when the batch reports no affected rows. The per-row helper
                    // side effects above have already been applied.
                    JsonMessageCommonFunction.AddJsonMessage(responseData, "数据更新失败");
                    BaseCommonFunction.AddResponseData(responseData, -1);
                }
                return FormatHelper.ToResponseDataJson(responseData);
            }
            catch (Exception ex)
            {
                // Any exception, from SQL or from a helper, is returned as code -1 with the
                // exception message as the JSON message.
                BaseCommonFunction.AddResponseData(responseData, -1);
                JsonMessageCommonFunction.AddJsonMessage(responseData, ex.Message);
                return FormatHelper.ToResponseDataJson(responseData);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null and concatenates as an empty string.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
