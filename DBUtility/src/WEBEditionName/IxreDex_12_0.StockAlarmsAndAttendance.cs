/*
 * These methods read and write SQL Server tables by building SQL text through string
 * concatenation, doubling quotes in caller values with SqlValue. Each one runs its statement
 * through DbHelperSQL, using a connection string looked up from DBName. The alarm-setting methods
 * update, delete or read Tw_PtypeAlarmSet rows by type id and bill number, and DelPersonData
 * clears tb_UDPersonFieldData rows for one personnel code. The two attendance methods first query
 * tb_Kaoqin for a fixed StaffID and then choose between an update and an insert.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0:BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so that a value such as O'Brien becomes O''Brien and stays
        /// inside its quoted literal. A null input returns null, and concatenating null adds
        /// nothing, so the statement receives an empty literal ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strSql = "";
            // type chooses the column to set. "客户" writes drabevoUpFieldname1 and
            // drabevoUpFieldvalue2 and is the only branch that uses fieldValue2. "配件" writes
            // drabevoUpFieldname2 and "供应商" writes drabevoUpFieldname3. Any other type leaves
            // strSql as an empty string, which is still passed to ExecuteSql.
            if (type == "客户")
            {
                // These updates filter on hhiitypeid, whereas the delete and check methods below
                // filter on drabevoTypeID.
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname1 = '" + SqlValue(fieldValue) + "'" +
                         " ,drabevoUpFieldvalue2 = '" + SqlValue(fieldValue2) + "'" +
                         " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                         " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "配件")
            {
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname2 = '" + SqlValue(fieldValue) + "'" +
                        " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                        " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            else if (type == "供应商")
            {
                strSql = " Update Tw_PtypeAlarmSet set drabevoUpFieldname3 = '" + SqlValue(fieldValue) + "'" +
                       " Where hhiitypeid = '" + SqlValue(btypeid) + "'" +
                        " and billnumberid ='" + SqlValue(billnumberid) + "'";
            }
            // Returns the affected row count, so a caller sees 0 when no row matches the type id
            // and bill number.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql);
        }
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // The subquery picks a single drabevoID, so at most one row is removed even when several
            // rows share the type and bill number. With no match the subquery yields NULL, nothing
            // is deleted and the method returns false.
            string strSql = "delete Tw_PtypeAlarmSet where drabevoID  = (" +
                            " select top 1 drabevoID from Tw_PtypeAlarmSet where drabevoTypeID = '" + SqlValue(btypeid) + "' and billnumberid ='" + SqlValue(billnumberid) + "'" +
                            ") ";
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql) > 0;
        }
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Filters only on the type id, so rows for every bill number come back. With no match
            // the result is an empty table.
            string strSql = "select * from Tw_PtypeAlarmSet where drabevoTypeID = '" + SqlValue(btypeid) + "'";
            // Tables[0] is the first result set returned by the select.
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSql).Tables[0];
            return dt;
        }
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes every row for the given personnel code and returns how many were deleted.
            string strSql = " delete dbo.tb_UDPersonFieldData where FPersonnelCode ='" + SqlValue(LoginID) + "'";
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql);
        }
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // Both attendance methods read and write only this fixed StaffID literal, whatever the
            // caller passes.
            string drabevoStaffid = "141052011068";
            int isAdd = 0;
            bool result = true;
            // top 1 is enough because the row is only used to test whether a record already
            // exists.
            string strSqldata = " select top 1 * from tb_Kaoqin where StaffID = '" + drabevoStaffid + "'";
            DataTable dataKao = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSqldata).Tables[0];
            // isAdd is 0 here, so the update branch runs when the query returned at least one row.
            if (((dataKao != null) && (dataKao.Rows.Count > isAdd)) ? true : false)
            {
                // The update applies to every tb_Kaoqin row with this StaffID. AddTime is
                // refreshed with the current local time in yyyy-MM-dd HH:mm:ss form.
                string strSqlupdate = " update tb_Kaoqin set Weeks='" + SqlValue(KaoqinWeeks) + "'" +
                 " ,BeginTime='" + SqlValue(KaoqinBeginTime) + "'" +
                " ,EndTime = '" + SqlValue(KaoqinEndTime) + "'" +
                " ,latetime1 = '" + SqlValue(KaoqinLAteTime) + "'" +
                " ,latetime2 = '" + SqlValue(KaoqinLAteTime2) + "'" +
                " ,Overtime = '" + SqlValue(KaoqinoverTime) + "'" +
                " ,Overtime2 = '" + SqlValue(KaoqinoverTime2) + "'" +
                " ,companyadd = '" + SqlValue(Kaoqincompanyaddress) + "'" +
                " ,companylatitude = '" + SqlValue(kaoqincompanylat) + "'" +
                " ,companylongitude = '" + SqlValue(KaoqinBeginTime) + "'" +
                " ,AddTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                " ,range = '" + SqlValue(Kaoqinrange) + "'" +
                " , Ifphoto = '" + SqlValue(ifPhoto) + "'" +
                " where StaffID = '" + drabevoStaffid + "'";
                // Succeeds only if at least one row was changed.
                result = DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSqlupdate) > 0 ? true : false;
            }
            else
            {
                // The column list and the values list are paired by position, so adding or moving
                // a column means changing both in the same order.
                string strSqladd = " insert into tb_Kaoqin (Weeks,AddTime,BeginTime,EndTime,latetime1,latetime2,Overtime,Overtime2,companyadd,companylatitude,companylongitude,StaffID,range,Ifphoto)" +
                           " values ('" + SqlValue(KaoqinWeeks) + "'" +
                           " ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                           " ,'" + SqlValue(KaoqinBeginTime) + "'" +
                           "  ,'" + SqlValue(KaoqinEndTime) + "'" +
                           "  ,'" + SqlValue(KaoqinLAteTime) + "'" +
                           "  ,'" + SqlValue(KaoqinLAteTime2) + "'" +
                           "  ,'" + SqlValue(KaoqinoverTime) + "'" +
                           "  ,'" + SqlValue(KaoqinoverTime2) + "'" +
                           "  ,'" + SqlValue(Kaoqincompanyaddress) + "'" +
                           "  ,'" + SqlValue(kaoqincompanylat) + "'" +
                           "  ,'" + SqlValue(KaoqinBeginTime) + "'" +
                           "  ,'" + drabevoStaffid + "'" +
                           "  ,'" + SqlValue(Kaoqinrange) + "'" +
                           "  ,'" + SqlValue(ifPhoto) + "'" +
                           "  )";
                // The insert yields 1 on success, giving true.
                result = DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSqladd) > 0 ? true : false;
            }
            return result;
        }
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            // Performs the same existence check as SaveAttendanceData, for the same StaffID
            // literal.
            string strSqldata = " select top 1 * from tb_Kaoqin where StaffID = '" + "141052011068" + "'";
            var data = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSqldata).Tables[0];
            string rawQuery = String.Empty;
            if (data.Rows.Count > 0)
            {
                rawQuery = " update tb_Kaoqin set lonLat = '" + SqlValue(lonLat) + "'";
            }
            else
            {
                // When no row exists, inserts one that carries only the StaffID, a timestamp and
                // the lonLat text.
                rawQuery = " insert into tb_Kaoqin (StaffID,AddTime,lonLat) values('" + "141052011068" + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlValue(lonLat) + "')";
            }
            // Reports true when the update or insert affected at least one row.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), rawQuery) > 0 ? true : false;
        }
    }
}
