/*
 * Creates delivery dispatch bills from a JSON list of carload entries. It checks login, keeps only
 * entries whose code appears in a lookup query, and groups them by line, owner, receive station
 * and dispatch station. For each group it assigns a new id and a daily sequence number, then
 * appends detail inserts from a mileage table, a header insert with a summed value and station
 * lists, and priority statements. All statements run in one ExecuteSql call. On success a dispatch
 * message is sent and the new bill numbers are returned. EscapeSql doubles single quotes in every
 * user or model value it wraps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using BLL;
using Model;
using DBUtility;
using DBUtility.PhoneInterface;
using Str = Singletons.StringResources;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        #region 更新配送单

        public string UpdateCarLoadBillIndex(object  vchcodes,string addressName,string address,string longitude,string latitude)
        {
            decimal zldj = 0;
            WebResResult res = new WebResResult();
            string total = string.Empty;
            #region 检验是否登录

            // Without a user id the caller gets result 0 and the login-timeout message, and
            // nothing else runs.
            if (string.IsNullOrEmpty(UserID))
            {
                RedirectToAction("LoginOut", "Login", new { errMes = Resources.Lang.登录超时, tag = Resources.Lang.登陆超时请重新登陆 });
                res.result = 0;
                res.message = Resources.Lang.登录超时;
                return JsonConvert.SerializeObject(res);
            }
            #endregion
            try
            {
                // The cast to dynamic makes the deserialize overload bind at run time, so vchcodes
                // must hold a JSON string for a list of CarLoadBillIndex.
                List<CarLoadBillIndex> carLoadMasterList = JsonConvert.DeserializeObject<List<CarLoadBillIndex>>((dynamic)vchcodes);

                string sql = "";
                string row_order_type = "";
                string billIds = "";
                List<string> vchcodeList = new List<string>();
                List<CarLoad> carLoadList = new List<CarLoad>();
                List<CarLoad> carLoadList2 = new List<CarLoad>();
                string config = UrlConfigurHelper.GetConfig(this);
                // row_order_type is "0" only for the "lannoza" configuration and empty otherwise;
                // it is used both in the check below and in the lookup query.
                if (config == "lannoza")
                {
                    row_order_type = "0";
                }

                // Only when more than one entry is sent, the first entry's line_code must equal
                // row_order_type. For example, under "lannoza" a first line_code of "0" passes,
                // while other configurations need an empty one.
                if (carLoadMasterList.Count() > 1)
                {
                    if (row_order_type != carLoadMasterList[0].line_code)
                    {
                        res.result = 0;
                        res.message = "调度失败!";
                        return JsonConvert.SerializeObject(res);
                    }
                }
                // Escaped codes become a quoted list, e.g. A and B give 'A','B'; the outer Join
                // has a single element and returns it unchanged.
                string[] str = carLoadMasterList.Select(t => EscapeSql(t.vchcode)).ToArray();
                string vchcode = string.Join(",", "'" + string.Join("','", str) + "'");
                if (str.Length > 128)
                {
                    string vchcodes_1 = "";
                    string[] vchcodesArr = new string[6] { vchcodes_1, "res+=this.UpdateCarLoadBillIndex(", EscapeSql(carLoadMasterList[0].line_code), ");if(res!=\"SUCCESS\")return res;", vchcode, "}" };
                    vchcodes_1 = String.Concat(vchcodesArr);
                    if (!string.IsNullOrEmpty(vchcodes_1))
                    {
                        DBHelperFactory.Create(DBHelperFactory.DefaultConnection, DbName).ExecuteSql(vchcodes_1);
                    }
                }

                // The lookup query ends in row_order_type followed by a closing quote; its first
                // column lists the codes that may be dispatched.
                DataTable dtBillID = DBHelperFactory.Create(DBHelperFactory.DefaultConnection, DbName).Query(Str.GetErrorMessage(338047) + row_order_type + "'").Tables[0];
                // Entries whose raw vchcode matches no first-column value are dropped; if none are
                // left the method returns result 0 with a resource text.
                carLoadMasterList = carLoadMasterList.Where(t => dtBillID.Rows.Cast<DataRow>().Any(r => r[0].ToString() == t.vchcode)).ToList();

                if (carLoadMasterList.Count() > 0)
                {
                    // One CarLoad per kept entry, used only as the input to the grouping below.
                    foreach (var carLoadMaster in carLoadMasterList)
                    {
                        vchcodeList.Add(carLoadMaster.vchcode.ToString());
                        List<CarLoadPriority> priorityList = new List<CarLoadPriority>();
                        CarLoad carLoad = new CarLoad();
                        carLoad.LineCode = carLoadMaster.line_code;
                        carLoad.ownercode = carLoadMaster.ownercode;
                        carLoad.ReceiveStationCode = carLoadMaster.subscriber_code;
                        carLoad.DispatchStationCode = carLoadMaster.d_subscriber_code;
                        carLoad.Status = carLoadMaster.fstatus;
                        carLoad.PriorityList = priorityList;
                        carLoadList.Add(carLoad);
                    }

                    // The mileage rows are fetched once, for the first entry's line code and every
                    // kept code, and later filtered per group by dispatch station.
                    DataTable mileageTable = new DispatchBLL(LoginInfo).GetMileageTable(carLoadMasterList[0].line_code.ToString(), "'" + string.Join("','", vchcodeList) + "'", DbName, config);
                    // The user row supplies one column of every header insert, or an empty value
                    // when no row is found.
                    DataTable userTable = DBHelperFactory.Create(DBHelperFactory.DefaultConnection, DbName).Query(Str.GetErrorMessage(338187) + EscapeSql(UserName) + "'").Tables[0];

                    int maxNo = 0;
                    DateTime now = DateTime.Now;
                    // Looks up the highest existing bill number for today's date string.
                    string noSql = Str.GetErrorMessage(338286) + now.ToString(Str.GetErrorMessage(28219)) + Str.GetErrorMessage(338448);
                    DataTable noTable = DBHelperFactory.Create(DBHelperFactory.DefaultConnection, DbName).Query(noSql).Tables[0];
                    if (noTable.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(noTable.Rows[0][0].ToString()))
                        {
                            // The characters after the first ten are read as the running number,
                            // e.g. a tail of "0007" gives 7; maxNo stays 0 when there is no row or
                            // the value is empty.
                            maxNo = Convert.ToInt32(noTable.Rows[0][0].ToString().Trim().Substring(10));
                        }
                    }

                    int index = 0;
                    // Entries sharing line, owner, receive station and dispatch station become one
                    // bill.
                    var groups = carLoadList.GroupBy(x => new { x.LineCode, x.ownercode, x.ReceiveStationCode, x.DispatchStationCode }).ToList();
                    foreach (var group in groups.ToList())
                    {
                        List<CarLoadPriority> priorityList = new List<CarLoadPriority>();
                        foreach (var carLoadMaster in carLoadMasterList)
                        {
                            // Priorities match on dispatch station alone, so two groups with the
                            // same dispatch station but different other keys each receive all
                            // entries of that station.
                            if (group.Key.DispatchStationCode.ToString() == carLoadMaster.d_subscriber_code.ToString())
                            {
                                CarLoadPriority priority = new CarLoadPriority();
                                priority.vchcode = carLoadMaster.vchcode.ToString();
                                priority.Status = carLoadMaster.fstatus.ToString();
                                // A blank remark or location is replaced by a fixed resource text.
                                priority.Remark = string.IsNullOrWhiteSpace(carLoadMaster.remark) ? Str.GetErrorMessage(66866) : carLoadMaster.remark;
                                priority.Location = string.IsNullOrWhiteSpace(carLoadMaster.gb_location) ? Str.GetErrorMessage(66866) : carLoadMaster.gb_location;
                                priorityList.Add(priority);
                            }
                        }
                        CarLoad carLoad = new CarLoad();
                        carLoad.LineCode = group.Key.LineCode.ToString();
                        carLoad.ownercode = group.Key.ownercode.ToString();
                        carLoad.ReceiveStationCode = group.Key.ReceiveStationCode.ToString();
                        carLoad.DispatchStationCode = group.Key.DispatchStationCode.ToString();
                        carLoad.PriorityList = priorityList;
                        carLoadList2.Add(carLoad);
                    }

                    foreach (var carLoad in carLoadList2)
                    {
                        // Both lists are seeded with their separator pieces, so each station code
                        // is searched with a separator on both sides.
                        string stationCodes = Str.GetErrorMessage(37797);
                        string stationNames = Str.GetErrorMessage(338513);
                        // zldj is reset per bill and sums one mileage column over that bill's
                        // matching rows before it is written into the header.
                        zldj = 0;
                        string billId = new DispatchBLL(LoginInfo).GetNewId();
                        billIds = billIds + billId + Str.GetErrorMessage(37797);
                        // The sequence is maxNo + 1 + index: with maxNo 7, the first group gets 8
                        // and the second 9, because index rises only after each header.
                        string billNo = Str.GetErrorMessage(338516) + DateTime.Now.ToString(Str.GetErrorMessage(28219)) + Str.GetErrorMessage(224601) + (maxNo + 1 + index).ToString(Str.GetErrorMessage(109984));
                        total = total + billNo + Str.GetErrorMessage(37791);

                        int itemNo = 0;
                        // itemNo numbers a bill's detail rows from 1 in mileage-table order.
                        for (int k = 0; k < mileageTable.Rows.Count; k++)
                        {
                            DataRow row = mileageTable.Rows[k];
                            if (carLoad.DispatchStationCode == row[Str.GetErrorMessage(338525)].ToString())
                            {
                                itemNo++;
                                zldj = zldj + Convert.ToDecimal(row[Str.GetErrorMessage(337316)].ToString());
                                object remarkValue = row[Str.GetErrorMessage(339468)];
                                object extraValue = row[Str.GetErrorMessage(176708)];
                                // Appends one detail insert for this mileage row; the line code,
                                // owner code and the last two values go through EscapeSql.
                                sql = sql + Str.GetErrorMessage(338548) + billId
                                    + "','" + itemNo.ToString()
                                    + "','" + row[Str.GetErrorMessage(339194)].ToString()
                                    + "','" + row[Str.GetErrorMessage(339209)].ToString()
                                    + "','" + row[Str.GetErrorMessage(155089)].ToString()
                                    + Str.GetErrorMessage(339224) + row[Str.GetErrorMessage(339347)].ToString()
                                    + "','" + row[Str.GetErrorMessage(339364)].ToString()
                                    + "','" + row[Str.GetErrorMessage(339379)].ToString()
                                    + "','" + row[Str.GetErrorMessage(339394)].ToString()
                                    + "','" + row[Str.GetErrorMessage(337316)].ToString()
                                    + Str.GetErrorMessage(339224) + row[Str.GetErrorMessage(339421)].ToString()
                                    + "','" + Convert.ToDouble(row[Str.GetErrorMessage(339442)].ToString()).ToString()
                                    + "','" + Convert.ToDouble(row[Str.GetErrorMessage(339455)].ToString()).ToString()
                                    + Str.GetErrorMessage(339224) + EscapeSql(carLoad.LineCode)
                                    + "','" + EscapeSql(carLoad.ownercode)
                                    + "','" + EscapeSql(remarkValue == null ? null : remarkValue.ToString())
                                    + "','" + EscapeSql(extraValue == null ? null : extraValue.ToString())
                                    + Str.GetErrorMessage(116342);
                            }
                        }

                        string priorityCodes = "";
                        foreach (var priority in carLoad.PriorityList)
                        {
                            priorityCodes = priorityCodes + "'" + priority.vchcode + Str.GetErrorMessage(114579);
                        }
                        if (priorityCodes.Length > 0)
                        {
                            // Drops the final character the last separator piece left behind.
                            priorityCodes = priorityCodes.Substring(0, priorityCodes.Length - 1);
                        }
                        // Station rows come from the bill's line code and the quoted priority
                        // codes.
                        DataTable stationTable = new DispatchBLL(LoginInfo).GetStationTable(carLoad.LineCode.ToString(), priorityCodes, DbName);
                        foreach (DataRow stationRow in stationTable.Rows)
                        {
                            string stationKey = Str.GetErrorMessage(37797) + stationRow[Str.GetErrorMessage(84317)].ToString() + Str.GetErrorMessage(37797);
                            // Adds a station only once, even when several rows repeat its code.
                            if (stationCodes.IndexOf(stationKey) == -1)
                            {
                                stationCodes = stationCodes + stationRow[Str.GetErrorMessage(84317)].ToString() + Str.GetErrorMessage(37797);
                                stationNames = stationNames + stationRow[Str.GetErrorMessage(78902)].ToString() + Str.GetErrorMessage(338513);
                            }
                        }
                        // Commas at both ends are trimmed; when both lists are blank they become
                        // empty strings.
                        if (stationCodes.Trim().Length > 0 || stationNames.Trim().Length > 0)
                        {
                            stationCodes = stationCodes.Trim().TrimEnd(',').TrimStart(',');
                            stationNames = stationNames.Trim().TrimEnd(',').TrimStart(',');
                        }
                        else
                        {
                            stationCodes = "";
                            stationNames = "";
                        }

                        // Header insert combining the bill id, number, stations, user column,
                        // zldj, the caller's name and the address, longitude and latitude
                        // arguments.
                        sql = sql + Str.GetErrorMessage(339493) + billId
                            + "','" + billNo
                            + "','" + DateTime.Now.ToString(Str.GetErrorMessage(28219))
                            + "','" + EscapeSql(carLoad.ReceiveStationCode)
                            + "','" + EscapeSql(carLoad.DispatchStationCode)
                            + "','" + (userTable.Rows.Count > 0 ? userTable.Rows[0][Str.GetErrorMessage(340145)].ToString() : "")
                            + "','" + zldj.ToString()
                            + Str.GetErrorMessage(237970) + EscapeSql(UserName)
                            + "','" + DateTime.Now.ToString(Str.GetErrorMessage(70919))
                            + "','" + EscapeSql(addressName)
                            + "','" + EscapeSql(address)
                            + "','" + EscapeSql(longitude)
                            + "','" + EscapeSql(latitude)
                            + "','" + stationCodes
                            + "','" + stationNames
                            + Str.GetErrorMessage(340160);
                        index++;

                        int sort = 0;
                        foreach (var priority in carLoad.PriorityList)
                        {
                            sort++;
                            // Status equal to the resource value marks a priority urgent; sort
                            // numbers the priorities from 1 in list order.
                            int isUrgent = 0;
                            if (priority.Status.Trim() == Str.GetErrorMessage(17627))
                            {
                                isUrgent = 1;
                            }
                            string prioritySql = new DispatchBLL(LoginInfo).GetPrioritySql(carLoad.LineCode, carLoad.ownercode, priority.vchcode, billId, isUrgent, sort, priority.Remark, priority.Location);
                            // An empty statement from GetPrioritySql is simply left out.
                            if (!string.IsNullOrEmpty(prioritySql))
                            {
                                sql = sql + prioritySql;
                            }
                        }
                    }

                    // Every bill's statements run in one call, and success needs a positive
                    // affected-row count.
                    if (DBHelperFactory.Create(DBHelperFactory.DefaultConnection, DbName).ExecuteSql(sql) > 0)
                    {
                        // billIds ends with a separator after each id; trimming the last comma
                        // gives the id list used to reload the new bills for the message.
                        DataTable dispatchTable = GetDispatchTable(billIds.TrimEnd(','));
                        SendMessageXG sendMessage = new SendMessageXG();
                        SendMessageXG.SendMessageDispatchModel messageModel = new SendMessageXG.SendMessageDispatchModel();
                        messageModel.MessageType = 1;
                        messageModel.SendType = 1;
                        messageModel.BillType = 2;
                        messageModel.Platform = 0;
                        messageModel.UserName = UserName;
                        messageModel.UserID = UserID;
                        messageModel.DbName = DbName;
                        messageModel.LoginInfo = LoginInfo;
                        messageModel.UserPhone = UserPhone;
                        sendMessage.SendDispatchMessage(dispatchTable, messageModel);
                        res.result = 1;
                        // data is the list of new bill numbers with the trailing comma removed.
                        res.data = total.Trim().TrimEnd(',');
                        return JsonConvert.SerializeObject(res);
                    }
                    // When no rows were affected only the message is set; result is not assigned
                    // here.
                    res.message = Str.GetErrorMessage(340175);
                    return JsonConvert.SerializeObject(res);
                }
                res.result = 0;
                res.data = Str.GetErrorMessage(340184);
                return JsonConvert.SerializeObject(res);
            }
            catch (Exception ex)
            {
                // Any exception, including bad JSON or a short bill number during parsing, returns
                // its message.
                res.message = ex.Message;
                return JsonConvert.SerializeObject(res);
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // a'b becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
 
        #endregion
    }

}
