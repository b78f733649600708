/*
 * Builds dispatch bills from checked delivery detail rows and returns the outcome as XML. The
 * submitted keys are first checked against the database, and the input is filtered through a
 * DispatchTaskState predicate. The remaining rows are grouped by receiver and warehouse, and each
 * group becomes one bill with its own bill number and dispatch ID. Header, row and detail-insert
 * SQL for every bill is appended to one text, which runs as a single DbHelper batch. Only when
 * that batch affects rows does each input row get an Apply course entry, followed by an attempt to
 * send phone messages. SqlSafe doubles quotes for values placed into SQL text.
 */
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility;
using Singletons;
namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 生成派车单相关API
    /// </summary>
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// 生成派车单
        /// </summary>
        public string CreateCarLoadBillIndex(CreateCarLoadBillIndexModel data)
        {
            //吨数
            decimal tostnNum = 0;

            // result.result stays false on every path except a batch that affects at least one
            // row.
            WebResResult result = new WebResResult();
            result.result = false;
            try
            {
                // Resmsg holds the whole SQL batch executed near the end. Resmsgt collects bill
                // numbers, each followed by a separator, for the company lookup. alertmsg collects
                // dispatch IDs, which are returned to the caller as msg.
                string Resmsg = "", Resmsgt = "", alertmsg = "";
                //取发货明细ID用于生成提货单
                List<CreateCarLoad> creatList = new List<CreateCarLoad>();
                //取仓库ID、收货人、批次用于分派车单
                List<CreateCarLoad> stbList = new List<CreateCarLoad>();
                // whrid is a filter text: an opening fragment, then one fragment per row carrying
                // that row's SBD_ID, DBD_ID and B_Batch, then a closing fragment.
                string whrid = StringResources.GetErrorMessage(96171);
                foreach (CheckDispatchBillInfo s in data.CheckDispatchBillInfos)
                {
                    // All three keys go through SqlSafe, so quotes in them are doubled before they
                    // enter the filter text.
                    whrid += string.Format(StringResources.GetErrorMessage(384808) + SqlSafe(s.SBD_ID) + StringResources.GetErrorMessage(356066) + SqlSafe(s.DBD_ID) + StringResources.GetErrorMessage(356029) + SqlSafe(s.B_Batch) + StringResources.GetErrorMessage(384829));
                }
                // Strips the two trailing separator characters left by the last row's fragment, so
                // the closing fragment follows the final row directly.
                whrid = whrid.Trim().TrimEnd((char)IntConstants.GetValue(124112)).TrimEnd((char)IntConstants.GetValue(124124)) + StringResources.GetErrorMessage(96224);

                // This context serves the pre-check, the max-number lookup, the notice lookups and
                // the company lookup. The main batch runs through a separate DbHelper on
                // InitData.ZenraRoClient.
                using (DBUtility.DbContext dbContext = new DBUtility.DbContext(InitData.RalmevelWebClient, C_ID))
                {
                    DispatchTaskState state = new DispatchTaskState();
                    string billSql = string.Format(StringResources.GetErrorMessage(436115), whrid);
                    // dtBillID is stored on the state before the Filter predicate is applied on
                    // the next line.
                    state.dtBillID = dbContext.ExecuteDataTable(billSql, null, null, null, CommandType.Text);
                    // From here on, every step works on the filtered list only. That includes
                    // grouping, the priority lists and the course entries added after the batch.
                    data.CheckDispatchBillInfos = data.CheckDispatchBillInfos.Where(state.Filter).ToList();
                    // When no rows survive the filter, control skips to the "no data" message at
                    // the end of the using block, and nothing is written.
                    if (data.CheckDispatchBillInfos.Count() > 0)
                    {
                        //派车单生成方法
                        DBUtility.DispatchBillPubClass plan = new DBUtility.DispatchBillPubClass();

                        // Each surviving row becomes a CreateCarLoad in creatList and a body
                        // detail on plan. CreateCarLoad keeps no SBD_ID or B_Batch, which is why
                        // the grouping step rescans the input rows.
                        foreach (var item in data.CheckDispatchBillInfos)
                        {
                            // This list stays empty. The priority lists actually used are rebuilt
                            // per group further down.
                            List<CreateCarLoadPriority> priorityList = new List<CreateCarLoadPriority>();
                            CreateCarLoad creatModal = new CreateCarLoad();
                            creatModal.DBD_ID = item.DBD_ID;
                            creatModal.EndDate = item.EndDate;
                            creatModal.Receiver = item.Receiver;
                            creatModal.M_WarID = item.M_WarID;
                            creatModal.AllNum = item.AllNum;
                            creatModal.PriorityList = priorityList;

                            creatList.Add(creatModal);
                            plan.AddDispatchBillBodyDetail(new DBUtility.DispatchBillPubClass.Belrator_DispatchBillBodyDetail
                            {
                                C_ID = C_ID,
                                C_Name = C_Name,
                                DBD_ID = item.DBD_ID,
                                SBD_ID = item.SBD_ID,
                            });
                        }

                        // Looks up the current user's row by UserID. A column of the first row is
                        // written into every bill header, and an empty result writes an empty
                        // string instead.
                        DataTable dtUser = new DbHelper(InitData.ZenraRoClient, C_ID).GetDataSet(StringResources.GetErrorMessage(436695) + UserID + StringResources.GetErrorMessage(37785)).Tables[0];
                        int maxID = 0;
                        // Opens the context if it is closed, before the max-number query runs on
                        // it.
                        if (dbContext.State == ConnectionState.Closed)
                        {
                            dbContext.Open();
                        }
                        // The query text embeds today's date in a resource format, so the lookup
                        // of the highest existing number depends on the current day.
                        string maxSql = StringResources.GetErrorMessage(436841) + DateTime.Now.ToString(StringResources.GetErrorMessage(28219)) + StringResources.GetErrorMessage(338448);
                        DataTable dtMax = dbContext.ExecuteDataTable(maxSql, null, null, null, CommandType.Text);
                        if (dtMax.Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(dtMax.Rows[0][0].ToString()))
                            {
                                // Substring drops a fixed-length prefix so that only the trailing
                                // number is parsed. An empty or DBNull first cell leaves maxID at
                                // 0. A non-numeric remainder throws and ends the whole call in the
                                // outer catch.
                                maxID = Convert.ToInt32(dtMax.Rows[0][0].ToString().Trim().Substring(IntConstants.GetValue(124176)));
                            }
                        }

                        // index counts the bills built so far. Each bill number is maxID + 1 +
                        // index; for example, with maxID 7 the third group (index 2) gets 10.
                        int index = 0;
                        // Anonymous-type keys compare Receiver and M_WarID by value, so each
                        // distinct receiver/warehouse pair yields exactly one group and one bill.
                        var groups = creatList.GroupBy(x => new { x.Receiver, x.M_WarID }).ToList();
                        foreach (var group in groups)
                        {
                            List<CreateCarLoadPriority> priorityList = new List<CreateCarLoadPriority>();
                            // Rescans every filtered input row instead of the group members.
                            // Warehouse is matched by string form and receiver by Equals, so a
                            // null receiver matches only null. This recovers SBD_ID, B_Batch and
                            // the area fields.
                            foreach (var item in data.CheckDispatchBillInfos)
                            {
                                if (group.Key.M_WarID.ToString() == item.M_WarID.ToString() && Equals(group.Key.Receiver, item.Receiver))
                                {
                                    CreateCarLoadPriority priority = new CreateCarLoadPriority();
                                    priority.SBD_ID = item.SBD_ID.ToString();
                                    priority.DBD_ID = item.DBD_ID;
                                    priority.B_Batch = item.B_Batch;
                                    priority.AllNum = item.AllNum.ToString();
                                    priority.EndDate = item.EndDate.ToString();
                                    // Blank area values get a default fragment. This keeps
                                    // A_InHouseArea non-null for the ToString comparison in the
                                    // insert loop.
                                    priority.A_InHouseArea = string.IsNullOrWhiteSpace(item.A_InHouseArea) ? StringResources.GetErrorMessage(66866) : item.A_InHouseArea;
                                    priority.A_AreaCage = string.IsNullOrWhiteSpace(item.A_AreaCage) ? StringResources.GetErrorMessage(66866) : item.A_AreaCage;
                                    priorityList.Add(priority);
                                }
                            }
                            CreateCarLoad stbModal = new CreateCarLoad();
                            // A null receiver is stored as an empty string in the group model.
                            stbModal.Receiver = group.Key.Receiver == null ? "" : group.Key.Receiver.ToString();
                            stbModal.M_WarID = group.Key.M_WarID.ToString();
                            stbModal.PriorityList = priorityList;
                            stbList.Add(stbModal);
                        }

                        // Per group, the steps run in this order: take a bill number, derive the
                        // dispatch ID, read detail rows and append row SQL, collect deduplicated
                        // send IDs, append the header SQL, log it, then append detail inserts.
                        foreach (var stb in stbList)
                        {
                            string sbdIds = StringResources.GetErrorMessage(37797);
                            string dbdIds = StringResources.GetErrorMessage(338513);
                            // A fresh bill number is requested for every group. Each one is also
                            // appended to Resmsgt for the company lookup after the batch.
                            string billNo = new DispatchBillBLL(C_Name).GetBillNo();
                            Resmsgt = Resmsgt + billNo + StringResources.GetErrorMessage(37797);
                            int billNum = maxID + 1 + index;
                            // The dispatch ID joins a prefix, today's date and billNum in a
                            // resource number format, so bills made in one call get consecutive
                            // numbers.
                            string dispatchid = StringResources.GetErrorMessage(338516) + DateTime.Now.ToString(StringResources.GetErrorMessage(28219)) + StringResources.GetErrorMessage(224601) + billNum.ToString(StringResources.GetErrorMessage(109984));
                            alertmsg = alertmsg + dispatchid + StringResources.GetErrorMessage(37791);
                            // The warehouse condition is dropped for the whole group if any
                            // priority's DBD_ID equals a fixed resource value.
                            string warWhere = StringResources.GetErrorMessage(437025);
                            // whrid is reset and rebuilt from this group's priorities only,
                            // reusing the variable from the pre-check.
                            whrid = StringResources.GetErrorMessage(96171);
                            foreach (var priority in stb.PriorityList)
                            {
                                if (string.Equals(priority.DBD_ID, StringResources.GetErrorMessage(68247)))
                                {
                                    warWhere = "";
                                }
                                whrid += string.Format(StringResources.GetErrorMessage(437036) + SqlSafe(priority.SBD_ID) + StringResources.GetErrorMessage(437067) + SqlSafe(priority.DBD_ID) + StringResources.GetErrorMessage(437110) + SqlSafe(priority.B_Batch) + StringResources.GetErrorMessage(384829));
                            }
                            whrid = whrid.Trim().TrimEnd((char)IntConstants.GetValue(124232)).TrimEnd((char)IntConstants.GetValue(124244)) + StringResources.GetErrorMessage(96224);
                            DataTable dtDetail = new DispatchBillBLL(C_Name).GetDetailTable(whrid, C_ID, warWhere);
                            // Tonnage and row numbering restart for each bill.
                            tostnNum = 0;
                            int rowNum = 0;
                            for (int i = 0; i < dtDetail.Rows.Count; i++)
                            {
                                DataRow row = dtDetail.Rows[i];
                                // Only detail rows whose warehouse column equals the group's
                                // M_WarID are counted. For example, three matching rows get rowNum
                                // 1, 2, 3, and tostnNum becomes the sum of their amount column.
                                if (stb.M_WarID == row[StringResources.GetErrorMessage(338525)].ToString())
                                {
                                    rowNum += 1;
                                    // A non-numeric amount throws here and ends the whole call in
                                    // the outer catch, so no part of the batch is executed.
                                    tostnNum = tostnNum + Convert.ToDecimal(row[StringResources.GetErrorMessage(337316)].ToString());
                                    // Appends one statement per matching detail row carrying the
                                    // bill number and row number. Two columns are parsed as double
                                    // and reprinted, so a non-numeric value there also aborts the
                                    // call.
                                    Resmsg = string.Concat(new string[] {
                                        Resmsg, StringResources.GetErrorMessage(338548), billNo, StringResources.GetErrorMessage(113390), rowNum.ToString(), StringResources.GetErrorMessage(113390),
                                        row[StringResources.GetErrorMessage(339194)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(339209)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(155089)].ToString(), StringResources.GetErrorMessage(339224),
                                        row[StringResources.GetErrorMessage(339347)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(337251)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(337274)].ToString(), StringResources.GetErrorMessage(113390),
                                        row[StringResources.GetErrorMessage(337297)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(337316)].ToString(), StringResources.GetErrorMessage(339224), row[StringResources.GetErrorMessage(339421)].ToString(), StringResources.GetErrorMessage(113390),
                                        Convert.ToDouble(row[StringResources.GetErrorMessage(339442)].ToString()).ToString(), StringResources.GetErrorMessage(113390), Convert.ToDouble(row[StringResources.GetErrorMessage(339455)].ToString()).ToString(), StringResources.GetErrorMessage(339224),
                                        row[StringResources.GetErrorMessage(222165)].ToString(), StringResources.GetErrorMessage(113390), row[StringResources.GetErrorMessage(437157)].ToString(), StringResources.GetErrorMessage(113390),
                                        row[StringResources.GetErrorMessage(339468)] == null ? null : row[StringResources.GetErrorMessage(339468)].ToString(), StringResources.GetErrorMessage(113390),
                                        row[StringResources.GetErrorMessage(176708)] == null ? null : row[StringResources.GetErrorMessage(176708)].ToString(), StringResources.GetErrorMessage(116342) });
                                }
                            }

                            // sbdWhere becomes a list of this group's SBD_IDs, each wrapped in
                            // fragments. The final character is cut off below, and an empty
                            // priority list leaves it empty.
                            string sbdWhere = "";
                            // Re-applies the same warehouse rule as for the detail query, since
                            // warWhere may have been cleared above.
                            warWhere = StringResources.GetErrorMessage(437025);
                            foreach (var priority in stb.PriorityList)
                            {
                                if (string.Equals(priority.DBD_ID, StringResources.GetErrorMessage(68247)))
                                {
                                    warWhere = "";
                                }
                                sbdWhere = sbdWhere + StringResources.GetErrorMessage(37785) + SqlSafe(priority.SBD_ID) + StringResources.GetErrorMessage(114579);
                            }
                            if (sbdWhere.Length > 0)
                            {
                                sbdWhere = sbdWhere.Substring(0, sbdWhere.Length - 1);
                            }
                            DataTable dtSend = new DispatchBillBLL(C_Name).GetSendBillTable(warWhere, sbdWhere, C_ID);
                            foreach (DataRow dr in dtSend.Rows)
                            {
                                // Wrapping the ID in separators on both sides prevents partial
                                // matches. For example, ID 12 is not taken as already present just
                                // because 123 is.
                                string sendID = StringResources.GetErrorMessage(37797) + dr[StringResources.GetErrorMessage(84317)].ToString() + StringResources.GetErrorMessage(37797);
                                // DBD IDs are appended only when their SBD ID is new, so both
                                // lists keep the same order and the same count.
                                if (sbdIds.IndexOf(sendID) == -1)
                                {
                                    sbdIds = sbdIds + dr[StringResources.GetErrorMessage(84317)].ToString() + StringResources.GetErrorMessage(37797);
                                    dbdIds = dbdIds + dr[StringResources.GetErrorMessage(78902)].ToString() + StringResources.GetErrorMessage(338513);
                                }
                            }
                            // Separators are trimmed at both ends when either list has content.
                            // Otherwise both lists are emptied.
                            if (sbdIds.Trim().Length > 0 || dbdIds.Trim().Length > 0)
                            {
                                sbdIds = sbdIds.Trim().TrimEnd((char)IntConstants.GetValue(124448)).TrimStart((char)IntConstants.GetValue(124460));
                                dbdIds = dbdIds.Trim().TrimEnd((char)IntConstants.GetValue(124472)).TrimStart((char)IntConstants.GetValue(124484));
                            }
                            else
                            {
                                sbdIds = "";
                                dbdIds = "";
                            }

                            // Appends this bill's header statement. User-supplied car, driver,
                            // phone and remark values go through SqlSafe here.
                            Resmsg = string.Concat(new string[] {
                                Resmsg, StringResources.GetErrorMessage(437180), billNo, StringResources.GetErrorMessage(113390), dispatchid, StringResources.GetErrorMessage(113390),
                                DateTime.Now.ToString(StringResources.GetErrorMessage(28219)), StringResources.GetErrorMessage(113390), SqlSafe(stb.Receiver), StringResources.GetErrorMessage(113390), SqlSafe(stb.M_WarID), StringResources.GetErrorMessage(113390),
                                dtUser.Rows.Count > 0 ? dtUser.Rows[0][StringResources.GetErrorMessage(340145)].ToString() : "", StringResources.GetErrorMessage(113390), tostnNum.ToString(), StringResources.GetErrorMessage(237970),
                                UserID, StringResources.GetErrorMessage(113390), DateTime.Now.ToString(StringResources.GetErrorMessage(70919)), StringResources.GetErrorMessage(113390),
                                SqlSafe(data.CarNo), StringResources.GetErrorMessage(113390), SqlSafe(data.DriverName), StringResources.GetErrorMessage(113390), SqlSafe(data.DriverPhone), StringResources.GetErrorMessage(113390), SqlSafe(data.Remark), StringResources.GetErrorMessage(113390),
                                sbdIds, StringResources.GetErrorMessage(113390), dbdIds, StringResources.GetErrorMessage(340160) });
                            // Incremented only after the header is written, so the next group gets
                            // the next number.
                            index += 1;

                            string sb = string.Empty;
                            // Same header text without SqlSafe escaping. It is only written to the
                            // log, never executed.
                            sb = string.Concat(new string[] {
                                sb, StringResources.GetErrorMessage(437180), billNo, StringResources.GetErrorMessage(113390), dispatchid, StringResources.GetErrorMessage(113390),
                                DateTime.Now.ToString(StringResources.GetErrorMessage(28219)), StringResources.GetErrorMessage(113390), stb.Receiver, StringResources.GetErrorMessage(113390), stb.M_WarID, StringResources.GetErrorMessage(113390),
                                dtUser.Rows.Count > 0 ? dtUser.Rows[0][StringResources.GetErrorMessage(340145)].ToString() : "", StringResources.GetErrorMessage(113390), tostnNum.ToString(), StringResources.GetErrorMessage(237970),
                                UserID, StringResources.GetErrorMessage(113390), DateTime.Now.ToString(StringResources.GetErrorMessage(70919)), StringResources.GetErrorMessage(113390),
                                data.CarNo, StringResources.GetErrorMessage(113390), data.DriverName, StringResources.GetErrorMessage(113390), data.DriverPhone, StringResources.GetErrorMessage(113390), data.Remark, StringResources.GetErrorMessage(113390),
                                sbdIds, StringResources.GetErrorMessage(113390), dbdIds, StringResources.GetErrorMessage(340160) });
                            LogHelper.WriteLog(C_Name, StringResources.GetErrorMessage(437880), sbdWhere + StringResources.GetErrorMessage(153832) + sb.ToString());

                            // sortNo numbers the group's priorities 1, 2, … in list order.
                            // isInHouse is 1 only when the area equals a fixed fragment.
                            int sortNo = 0;
                            foreach (var priority in stb.PriorityList)
                            {
                                sortNo += 1;
                                int isInHouse = 0;
                                if (priority.A_InHouseArea.ToString() == StringResources.GetErrorMessage(17627))
                                {
                                    isInHouse = 1;
                                }
                                // Each priority yields insert text for this bill. An empty result
                                // adds nothing to the batch.
                                string detailSql = new DispatchBillBLL(C_Name).GetDetailInsertSql(SqlSafe(priority.DBD_ID), SqlSafe(priority.AllNum), SqlSafe(priority.SBD_ID), billNo, isInHouse, sortNo, SqlSafe(priority.EndDate), SqlSafe(priority.A_AreaCage), UserID);
                                if (!string.IsNullOrEmpty(detailSql))
                                {
                                    Resmsg = Resmsg + detailSql;
                                }
                            }
                        }

                        // The accumulated text for all bills runs in one call. Zero affected rows
                        // returns errmsg with result still false.
                        if (new DbHelper(InitData.ZenraRoClient, C_ID).ExecuteSql(Resmsg) > 0)
                        {
                            foreach (var item in data.CheckDispatchBillInfos)
                            {
                                // The notice number is read with DBD_ID and SBD_ID as parameters
                                // and appended to the course remark. DBC_ID comes from the row's
                                // B_NoticeNum.
                                string noticeSql = string.Format(StringResources.GetErrorMessage(437931));
                                string noticeNum = DBUtility.DapperExtensions.ExecuteSingle<string>(dbContext, "", noticeSql, new { item.DBD_ID, item.SBD_ID }, null, null, CommandType.Text);
                                plan.AddDispatchBillCourse(new DBUtility.DispatchBillPubClass.Belrator_DispatchBillCourse
                                {
                                    C_ID = C_ID,
                                    DBD_ID = item.DBD_ID,
                                    SBD_ID = item.SBD_ID,
                                    DBC_ID = item.B_NoticeNum,
                                    S_Step = DBUtility.DispatchBillPubClass.Steps.Apply,
                                    S_Name = StringResources.GetErrorMessage(348438),
                                    S_UserCode = UserID,
                                    DBC_Remark = StringResources.GetErrorMessage(348445) + noticeNum,
                                    DBC_Source = StringResources.GetErrorMessage(438935),
                                });
                            }

                            // Messaging has its own try block that ignores every exception, so a
                            // failed message never turns a successful batch into a failure.
                            try
                            {
                                // The company lookup takes the collected bill numbers, with the
                                // trailing separator removed.
                                string companySql = string.Format(StringResources.GetErrorMessage(438952), Resmsgt.TrimEnd((char)IntConstants.GetValue(124816)));
                                DataTable dt2 = dbContext.ExecuteDataTable(companySql, null, null, null, CommandType.Text);
                                DBUtility.PhoneInterface.SendMessageXG phonemessage = new DBUtility.PhoneInterface.SendMessageXG();
                                DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel SendMessageModel = new DBUtility.PhoneInterface.SendMessageXG.SendMessageDispatchModel();
                                SendMessageModel.M_MessageType = IntConstants.GetValue(124824);
                                SendMessageModel.M_SendType = IntConstants.GetValue(124828);
                                SendMessageModel.M_ReadState = IntConstants.GetValue(124832);
                                SendMessageModel.M_PushState = IntConstants.GetValue(124836);
                                SendMessageModel.M_SendtUCode = UserID;
                                SendMessageModel.M_SendtUName = UserName;
                                SendMessageModel.C_ID = C_ID;
                                SendMessageModel.C_Name = C_Name;
                                SendMessageModel.M_SendtPhone = UserMobile;
                                phonemessage.SendMessage(dt2, SendMessageModel);
                            }
                            catch (Exception)
                            {
                            }

                            result.result = true;
                            // Returns the dispatch IDs created in this call, with the trailing
                            // separator removed.
                            result.msg = alertmsg.Trim().TrimEnd((char)IntConstants.GetValue(124852));
                            return SerializerXml(result);
                        }

                        result.errmsg = StringResources.GetErrorMessage(340175);
                        return SerializerXml(result);
                    }

                    result.result = false;
                    result.msg = StringResources.GetErrorMessage(340184);
                    return SerializerXml(result);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown before success, including parse failures in the detail
                // loop, ends here with result false and is written to the error log.
                result.errmsg = ex.Message;
                result.msg = StringResources.GetErrorMessage(436678);
                LogHelper.WriteErrorLog(ex.Message);
                return SerializerXml(result);
            }
        }

        private static string SqlSafe(string value)
        {
            // Unlike ToSqlText, a null value stays null. For example, A'B becomes A''B.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
