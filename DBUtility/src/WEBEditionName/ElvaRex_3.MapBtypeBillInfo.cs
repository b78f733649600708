/*
 * Looks up dispatch bills that are still in the vehicle-dispatching state and returns them as a
 * DataTable, with a total row count returned through the ref parameter. GetMapBtypeBillInfo builds
 * one SQL filter string from the optional query fields and then branches on DispatchBillType. For
 * BalaTrunksBill it picks the column list for the install, pages the query, and adds four map
 * columns filled from the cached vehicle-location table by matching plate numbers. For any other
 * type it only computes the count through the inventory helper.
 */
using System;
using System.Data;
using System.Linq;
using DBUtility;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.Web;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 根据ConME获取指派单信息

        public override DataTable GetMapBtypeBillInfo(Query_CarLoadBtypeSummary clbs, string DispatchBillType, string BtypeID, ref int count, string DBName)
        {
            string whereString = "";
            string orderByStr = "";
            string orderByField = "";
            string orderByDirection = "";
            string strSQL = "";
            int status = 3;

            // Refreshes the shared location cache before the query is built; status starts at 3
            // and is passed by ref, so the helper may change it.
            dtCache_CarLocation = XT_T_CarLocation_BLL.GetCarLocation(ref status);
            //增加排序的条件
            if (clbs != null && !string.IsNullOrEmpty(clbs.SortName) && Regex.IsMatch(clbs.SortName, @"^[\w\.\[\]]+$"))
            {
                // The pattern only admits letters, digits, underscores, dots and square brackets,
                // so a name such as "BT.CreateTime" or "[Name]" is used and one with spaces or
                // quotes gives no ORDER BY.
                orderByField = clbs.SortName;
                // Any non-empty SortOrder gives DESC, whatever its text, and an empty one gives
                // ASC.
                orderByDirection = !string.IsNullOrEmpty(clbs.SortOrder) ? "DESC" : "ASC";
                orderByStr = "ORDER BY " + orderByField + " " + orderByDirection;
            }
            //储运车厂
            if (clbs != null && !string.IsNullOrEmpty(clbs.CarCPName))
            {
                // Each text filter doubles single quotes before embedding the value, so O'Neil
                // becomes O''Neil inside the literal; every fragment starts with " AND" so the
                // fragments can be appended straight after a WHERE clause.
                whereString += " AND P.Name = '" + clbs.CarCPName.Replace("'", "''") + "'";
            }
            //车辆类型
            if (clbs != null && !string.IsNullOrEmpty(clbs.CarType))
            {
                whereString += " AND XC.CarType='" + clbs.CarType.Replace("'", "''") + "'";
            }
            //发货方
            if (clbs != null && !string.IsNullOrEmpty(clbs.BalaBody))
            {
                whereString += " AND XSS.Name = '" + clbs.BalaBody.Replace("'", "''") + "'";
            }
            //收货方
            if (clbs != null && !string.IsNullOrEmpty(clbs.StoreName))
            {
                whereString += " AND XES.Name = '" + clbs.StoreName.Replace("'", "''") + "'";
            }
            //车号
            if (clbs != null && !string.IsNullOrEmpty(clbs.PlateNumber))
            {
                // Plate number is a contains match, so "123" finds any plate with 123 anywhere in
                // it.
                whereString += " AND XC.PlateNumber LIKE '%" + clbs.PlateNumber.Replace("'", "''") + "%'";
            }

            //增加快速规划全部条件
            if (!string.IsNullOrEmpty(BtypeID))
            {
                whereString += " AND XM.ID='" + BtypeID.Replace("'", "''") + "'";
            }

            if (DispatchBillType == "BalaTrunksBill")
            {
                // For BalaTrunksBill this replaces any ORDER BY built from SortName with
                // StartShedEnd, choosing the direction by the same SortOrder rule.
                orderByDirection = clbs != null && !string.IsNullOrEmpty(clbs.SortOrder) ? "DESC" : "ASC";
                orderByStr = " ORDER BY StartShedEnd " + orderByDirection;
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.ID))
            {
                char[] sp = new char[] { ',' };
                string[] IDs = clbs.ID.Split(sp);
                // IDs is emptied before the helper runs, so the list starts empty before the
                // values of this filter are added.
                clbs.IDs.Clear();
                // The comma-separated IDs are handed to the helper with a "1=2  OR " prefix and a
                // "BC." column prefix; the condition it leaves in clbs.SQLString is wrapped in
                // parentheses on the next line.
                XT_T_CarInventory_BLL.AddSqlParameter(clbs, SqlDbType.UniqueIdentifier, "ID", string.Join(",", IDs.ToArray()), ",", "1=2  OR ", "BC.", " = ", "");
                whereString += " AND (" + clbs.SQLString.ToString() + ")";
            }

            if (clbs != null && !string.IsNullOrEmpty(clbs.SubBillWordCode))
            {
                whereString += " AND BC.SubBillWordCode LIKE '%" + clbs.SubBillWordCode.Replace("'", "''") + "%'";
            }
            if (clbs != null && !string.IsNullOrEmpty(clbs.ConLevels))
            {
                char[] sp = new char[] { ',' };
                string[] conLevels = clbs.ConLevels.Split(sp);
                clbs.IDs.Clear();
                // Same pattern as the ID filter, for ConLevels as integer values; IDs was cleared
                // just before, so the ID values are not reused.
                XT_T_CarInventory_BLL.AddSqlParameter(clbs, SqlDbType.Int, "ConLevels", string.Join(",", conLevels.ToArray()), ",", "1=2  OR ", "BC.", " = ", "");
                whereString += " AND (" + clbs.SQLString.ToString() + ")";
            }
            if (DispatchBillType == "BalaTrunksBill")
            {
                string tableName = "";
                string fieldStrs = "";
                string tableConditionStr = "";
                int dataStatus = 1;

                tableName = "XBillOfCar";
                // The column order differs for the SOLNEREX install, so callers should read
                // columns by name, not position.
                if (Green.CommonHelper.InstallHelper.InstallCode != (int)Model.ClientProjectCodeEnum.SOLNEREX)
                {
                    // The pieces join at "BT" + ".Field", so adding StartShedEnd completes the
                    // alias of the following segment and gives
                    // "BT.StartShedTime,BT.StartShedEnd,BT.IsTemperature,...".
                    fieldStrs = "BT.StartShedTime,BT";

                    if (DispatchBillType == "BalaTrunksBill")
                    {
                        fieldStrs += ".StartShedEnd,BT";
                    }
                    fieldStrs += ".IsTemperature,BT.Badge,CP.PlateNumber,P.[Name] AS CarCPName,BT.BalaBody,BT.ContDriver,BT.Mobile,BT.StoreName,BT.IsLocat,BT.CreateTime,BT.CarType,BT.TotalWight,BT.ID,BT.CarPlanID,BT.ConME";
                }
                else
                {
                    fieldStrs = "BT.StartShedTime,BT.StartShedEnd,BT.CarType,BT.TotalWight,BT.ID,BT.CarPlanID,BT.ConME,BT.IsTemperature,BT.Badge,CP.PlateNumber,P.[Name] AS CarCPName,BT.BalaBody,BT.ContDriver,BT.Mobile,BT.StoreName,BT.IsLocat,BT.CreateTime";
                }
                // Keeps only BalaTrunksBill rows whose lifecycle DataStatus is at least 1, whose
                // ConStatusCode is 0 and whose BillStatus is 派车中, then appends the collected
                // filters and the ordering.
                tableConditionStr = "AS BT " +
                    "inner JOIN [dbo].XCarPlan ON BT.CarPlanID = XCarPlan.ID " +
                    "INNER JOIN [XContainerSpecification]  XM on BT.ConBTypeID = XM.ID " +
                    "INNER JOIN [dbo].XBillLifecycle AS B ON BT.[ID] = B.[BillTypeID] " +
                    "INNER JOIN [dbo].XBase_ClientProperty AS P on BT.CarCPID = P.ID " +
                    "INNER JOIN [dbo].XCar AS CP on XCarPlan.CarCode = CP.CarCode " +
                    "INNER JOIN [dbo].XCarModel AS CM ON XCarPlan.CarModelCode = CM.CarModelCode " +
                    "WHERE B.[DataStatus] >= '" + dataStatus + "' AND BT.BillTypeCode='BalaTrunksBill'  AND BT.ConStatusCode = 0 AND BT.BillStatus= " + (int)Model.BillStatusEnum.派车中 + " " +
                    whereString + "  " + orderByStr;

                // Wraps the built query for paging on the "ID" key, passing 1 as the page
                // argument.
                strSQL = GetStringPagingSqlUnionGetPartPageNew(tableName, fieldStrs, "ID", 1, tableConditionStr);

                // The same paging SQL is run twice: once through GetSingle, whose scalar is cast
                // to int for count, and once for the rows.
                count = (int)dbh.GetSingle(DBUtility.ConnectionStringList.GetConnectionString(DBName), strSQL);

                DataTable dt1 = dbh.ReturnDataTable(DBUtility.ConnectionStringList.GetConnectionString(DBName), strSQL);
                #region 增加运单的地图坐标
                try
                {
                    {
                        // The cache is fetched again right before the merge, using the status
                        // value left by the first call.
                        dtCache_CarLocation = XT_T_CarLocation_BLL.GetCarLocation(ref status);
                    }
                    #region 由于原有SQL存在问题 只能取得部分分页数据 增加一个车牌经纬度信息
                    // The four map columns are added as strings even when the cache is empty; in
                    // that case they stay DBNull for every row.
                    dt1.Columns.Add("byMapPointX", typeof(System.String));
                    dt1.Columns.Add("byMapPointY", typeof(System.String));
                    dt1.Columns.Add("byPositionDate", typeof(System.String));
                    dt1.Columns.Add("byMapType", typeof(System.String));
                    if (dtCache_CarLocation != null && dtCache_CarLocation.Rows.Count > 0)
                    {
                        //根据车牌查询位置信息
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            // DataTable.Select filters the cached rows by the plate number of the
                            // current row, and only the first match is used.
                            if (dtCache_CarLocation.Select("PlateNumber = '" + dt1.Rows[i]["PlateNumber"].ToString() + "'").ToList().Count > 0)
                            {
                                DataRow dr = dtCache_CarLocation.Select("PlateNumber = '" + dt1.Rows[i]["PlateNumber"].ToString() + "'")[0];
                                dt1.Rows[i]["byMapPointX"] = dr["LocationOne"].ToString();
                                dt1.Rows[i]["byMapPointY"] = dr["LocationTwo"].ToString();
                                dt1.Rows[i]["byMapType"] = dr["MapType"].ToString();
                                int j = Convert.ToInt32(dr["PositionStatus"]);
                                // With PositionStatus 23 the timestamp is cut to the whole hour,
                                // so 14:37:52 becomes 14:00:00; any other status keeps the full
                                // time.
                                if (j == 23)
                                {

                                    dt1.Rows[i]["byPositionDate"] = (Convert.ToDateTime(dr["PositionDate"]).Date.AddHours(Convert.ToDateTime(dr["PositionDate"]).Hour)).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    dt1.Rows[i]["byPositionDate"] = (Convert.ToDateTime(dr["PositionDate"])).ToString("yyyy-MM-dd HH:mm:ss");
                                }


                            }
                            else
                            {
                                // Rows whose plate is not in the cache get empty coordinates and
                                // map type, and the current time as their position date.
                                dt1.Rows[i]["byMapPointX"] = "";
                                dt1.Rows[i]["byMapPointY"] = "";
                                dt1.Rows[i]["byMapType"] = "";
                                dt1.Rows[i]["byPositionDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }

                    }
                    #endregion
                }
                catch (Exception exM)
                {
                }
                #endregion 增加运单的地图坐标
                // An exception during the merge is caught and discarded, so dt1 is still returned
                // with whatever location values were already set.
                return dt1;
            }
            else
            {
                // For any other DispatchBillType, only the count is computed, over NuclearLoadBill
                // rows with the same lifecycle, ConStatusCode and BillStatus limits plus the
                // shared filters and ordering.
                count = (int)XT_T_CarInventory_BLL.WebGetStringPagingSqlCount("inner JOIN [dbo].XCarPlan ON XBillOfCar.CarPlanID = XCarPlan.ID INNER JOIN [XContainerSpecification]  XM on XBillOfCar.ConBTypeID = XM.ID INNER JOIN [dbo].XBillLifecycle ON XBillOfCar.[ID] = XBillLifecycle.[BillTypeID] INNER JOIN [dbo].XCar on XCarPlan.CarCode = XCar.CarCode INNER JOIN [dbo].XBase_ClientProperty AS P on XBillOfCar.CarCPID = P.ID " +
                    "WHERE XBillLifecycle.[DataStatus] >= '1' AND XBillOfCar.BillTypeCode='NuclearLoadBill'  AND XBillOfCar.ConStatusCode = 0 AND XBillOfCar.BillStatus= " + (int)Model.BillStatusEnum.派车中 + " " +
                    whereString + "  " + orderByStr);
            }

            // Reached only by the non-BalaTrunksBill branch, since the BalaTrunksBill branch has
            // already returned.
            return dbh.ReturnDataTable(ConnectionStringList.GetConnectionString(DBName), strSQL);
        }

        #endregion 根据ConME获取指派单信息

    }
}
