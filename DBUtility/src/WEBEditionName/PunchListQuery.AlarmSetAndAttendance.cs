using System;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 火车头预警系统

        /// <summary>
        /// Only three type values build a statement; any other value leaves strSql empty, and that
        /// empty string is still passed to ExecuteSql.
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strSql = "";

            if (type == "销售订单")
            {
                // The array size must equal the number of pieces (20 here, indices 0–19). Adding a
                // piece without resizing throws IndexOutOfRangeException.
                string[] AryData = new string[20];
                AryData[0] = " UPDATE ";
                AryData[1] = "Fin_PtypeAlarmSet";
                AryData[2] = " SET ";
                AryData[3] = "Price";
                AryData[4] = "=";
                // Price and State are written as quoted text whatever they hold, so numeric
                // columns rely on the database's implicit conversion.
                AryData[5] = "'" + EscapeSqlValue(fieldValue) + "'";
                AryData[6] = " , ";
                AryData[7] = "State";
                AryData[8] = "=";
                AryData[9] = "'" + EscapeSqlValue(fieldValue2) + "'";
                AryData[10] = " WHERE ";
                AryData[11] = "DelState";
                // Only rows whose DelState is 0 are matched, so rows already flagged as deleted
                // are never updated.
                AryData[12] = "= 0 AND ";
                AryData[13] = "Btypeid";
                AryData[14] = "=";
                AryData[15] = "'" + EscapeSqlValue(btypeid) + "'";
                AryData[16] = " AND ";
                AryData[17] = "BillNumberid";
                AryData[18] = "=";
                AryData[19] = "'" + EscapeSqlValue(billnumberid) + "'";

                strSql = string.Concat(AryData);
            }

            else if (type == "产品单价")
            {
                string[] AryData = new string[16];
                AryData[0] = " UPDATE ";
                AryData[1] = "Fin_PtypeAlarmSet";
                AryData[2] = " SET ";
                AryData[3] = " SalesPrice1 ";
                AryData[4] = "=";
                AryData[5] = "'" + EscapeSqlValue(fieldValue) + "'";
                AryData[6] = " WHERE ";
                AryData[7] = "DelState";
                AryData[8] = "= 0 AND ";
                AryData[9] = "Btypeid";
                AryData[10] = "=";
                AryData[11] = "'" + EscapeSqlValue(btypeid) + "'";
                AryData[12] = " AND ";
                AryData[13] = "BillNumberid";
                AryData[14] = "=";
                AryData[15] = "'" + EscapeSqlValue(billnumberid) + "'";

                strSql = string.Concat(AryData);
            }

            else if (type == "销售金额")
            {
                string[] AryData = new string[16];
                AryData[0] = " UPDATE ";
                AryData[1] = "Fin_PtypeAlarmSet";
                AryData[2] = " SET ";
                AryData[3] = "SalesAmount";
                AryData[4] = "=";
                AryData[5] = "'" + EscapeSqlValue(fieldValue) + "'";
                AryData[6] = " WHERE ";
                AryData[7] = "DelState";
                AryData[8] = "= 0 AND ";
                AryData[9] = "Btypeid";
                AryData[10] = "=";
                AryData[11] = "'" + EscapeSqlValue(btypeid) + "'";
                AryData[12] = " AND ";
                AryData[13] = "BillNumberid";
                AryData[14] = "=";
                AryData[15] = "'" + EscapeSqlValue(billnumberid) + "'";

                strSql = string.Concat(AryData);
            }


            // Returns the number of affected rows, which is 0 when no undeleted row matches this
            // Btypeid and BillNumberid pair.
            int rows = DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), strSql);
            return rows;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            string[] list = new string[8];
            list[0] = " DELETE FROM ";
            list[1] = "Fin_PtypeAlarmSet";
            list[2] = " WHERE ";
            list[3] = Model.StatisticState.field_delState;
            // The delete removes only rows whose delete flag is 0 and that match both ids.
            list[4] = "=0 and BillNumberid=";
            list[5] = "'" + EscapeSqlValue(billnumberid) + "'";
            list[6] = " and Btypeid=";
            list[7] = "'" + EscapeSqlValue(btypeid) + "'";
            string strSql = string.Concat(list);

            // Returns false when nothing matched, as well as when nothing was deleted.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), strSql) > 0 ? true : false;
        }

        /// <summary>
        /// 检测数据
        /// </summary>
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // The id is escaped here, before the statement builder places it into its SQL.
            string strSql = BaseTSQLStatement.Fin_PtypeAlarmSet_BtypeID(EscapeSqlValue(btypeid));

            System.Data.DataTable dt = DbHelperSQL.Query(DbHelperSQL.notOrmConnectionString(DBName),
               strSql).Tables[0];
            return dt;
        }

        #endregion

        /// <summary>
        /// 删除数据
        /// </summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes every check-in row for this login, whatever its date.
            string strsql = string.Format(@" delete  from dbo.Fin_UserCheckData where loginid  = '{0}' ", EscapeSqlValue(LoginID));

            return DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), strsql);
        }

        /// <summary>
        /// 保存考勤数据
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2,
                                              string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange,
                                              string ifPhoto, string DBName)
        {
            bool blorResult = false;

            string strSql = BaseTSQLStatement.Tb_Sys_bugproblemkefuStatement();

            System.Data.DataTable dt = DAL.SqlAccess.Select(DbHelperSQL.notOrmConnectionString(DBName),
                   strSql,
                       "dt");

            // Reads the first row only, so an empty result throws. The IPAddres text decides which
            // of the two tables gets the new row.
            if (dt.Rows[0]["IPAddres"].ToString().Contains("203.0.113.255"))
            {
                // Column order differs from the parameter order (EndTime comes before BeginTime),
                // so each value must stay at the same position as its column name.
                string[] Arrylist = new string[] { 
                "insert into DelAttendanceData (KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,",  
                "KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,RecDate,",
                "Kaoqinrange,ifPhoto)",
                "Values ( ",
                "'" + EscapeSqlValue(KaoqinWeeks) + "',",
                "'" + EscapeSqlValue(KaoqinEndTime) + "',",
                "'" + EscapeSqlValue(KaoqinLAteTime) + "',",
                "'" + EscapeSqlValue(KaoqinLAteTime2) + "',",
                "'" + EscapeSqlValue(KaoqinoverTime) + "',",
                "'" + EscapeSqlValue(KaoqinoverTime2) + "',",
                "'" + EscapeSqlValue(Kaoqincompanyaddress) + "',",
                "'" + EscapeSqlValue(kaoqincompanylat) + "',",
                "'" + EscapeSqlValue(KaoqinBeginTime) + "',",
                "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',",
                "'" + EscapeSqlValue(Kaoqinrange) + "',",
                "'" + EscapeSqlValue(ifPhoto) + "'",
                ")"
            };

                string str = string.Concat(Arrylist);
                blorResult = DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), str) > 0 ? true : false;
            }
            else
            {
                #region
                string[] list = new string[] { "insert into ",
                "ShipMent_Kaoqin",
                "(",
                "KaoqinWeeks,",
                "KaoqinEndTime,",
                "KaoqinLAteTime,",
                "KaoqinLAteTime2,",
                "KaoqinoverTime,",
                "KaoqinoverTime2,",
                "Kaoqincompanyaddress,",
                "kaoqincompanylat,",
                "KaoqinBeginTime,",
                "RecDate,",
                "Kaoqinrange,",
                "ifPhoto)",
                " values ( ",
                "'" + EscapeSqlValue(KaoqinWeeks) + "',",
                "'" + EscapeSqlValue(KaoqinEndTime) + "',",
                "'" + EscapeSqlValue(KaoqinLAteTime) + "',",
                "'" + EscapeSqlValue(KaoqinLAteTime2) + "',",
                "'" + EscapeSqlValue(KaoqinoverTime) + "',",
                "'" + EscapeSqlValue(KaoqinoverTime2) + "',",
                "'" + EscapeSqlValue(Kaoqincompanyaddress) + "',",
                "'" + EscapeSqlValue(kaoqincompanylat) + "',",
                "'" + EscapeSqlValue(KaoqinBeginTime) + "',",
                "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',",
                "'" + EscapeSqlValue(Kaoqinrange) + "',",
                "'" + EscapeSqlValue(ifPhoto) + "'",
                " ) "
            };
                string str = string.Concat(list);
                blorResult = DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), str) > 0 ? true : false;
                #endregion
            }

            return blorResult;
        }

        /// <summary>
        /// 更新定位到到数据库中
        /// </summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string strSql = BaseTSQLStatement.Tb_Sys_bugproblemkefuStatement();
            // A null scalar converts to 0 and takes the insert path.
            if (Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.notOrmConnectionString(DBName), strSql)) > 0)
            {
                // This update has no WHERE clause, so every row in the table gets the new lonLat.
                strSql = string.Format(@"     update dbo.Tb_Sys_bugproblemkefu set lonLat='{0}'   ", EscapeSqlValue(lonLat));
            }
            else
            {
                strSql = string.Format(@"insert Tb_Sys_bugproblemkefu(lonLat,bugdate) values ('{0}','{1}')", EscapeSqlValue(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            return DbHelperSQL.ExecuteSql(DbHelperSQL.notOrmConnectionString(DBName), strSql) > 0 ? true : false;
        }

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            // Doubling each quote keeps the value inside its string literal, for example O'Neil
            // becomes O''Neil. A null value stays null, so the caller's "'" + null + "'" yields an
            // empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
#endif

    }
}
