using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Configuration;
using System.Runtime.Serialization.Json;
using DBUtility.WEBEditionName;
using System.Linq;

namespace DBUtility.WEBEditionName
{
   internal partial class WebEditionQueryProvider : BaseWEBEditionName
   {
#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles single quotes so the value stays inside one T-SQL string literal. A null input
        /// stays null, and the concatenation then writes it as an empty literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 应收报警数据更新
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string sql = "";
            // Each type writes only its own column. CreditDays also stores fieldValue2 as
            // CreditDate. Any other type leaves sql empty.
            if (type == "CreditDays")
            {
                sql = "UPDATE GCreditInfo SET CreditDays = '" + EscapeSqlLiteral(fieldValue) + "', CreditDate = '" + EscapeSqlLiteral(fieldValue2)
                    + "' WHERE BTypeID = '" + EscapeSqlLiteral(btypeid) + "' AND BillNumberID = '" + EscapeSqlLiteral(billnumberid) + "'";
            }
            else if (type == "CreditMoney")
            {
                sql = "UPDATE GCreditInfo SET CreditMoney = '" + EscapeSqlLiteral(fieldValue)
                    + "' WHERE BTypeID = '" + EscapeSqlLiteral(btypeid) + "' AND BillNumberID = '" + EscapeSqlLiteral(billnumberid) + "'";
            }
            else if (type == "CreditMoney_ALarmDays")
            {
                sql = "UPDATE GCreditInfo SET CreditMoney_ALarmDays = '" + EscapeSqlLiteral(fieldValue)
                    + "' WHERE BTypeID = '" + EscapeSqlLiteral(btypeid) + "' AND BillNumberID = '" + EscapeSqlLiteral(billnumberid) + "'";
            }
            // DBName is an appSettings key that holds the connection string. The result is the
            // number of affected rows.
            return SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, sql);
        }

        /// <summary>
        /// 应收报警数据删除
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            string LastSql = "DELETE FROM GCreditInfo WHERE BillNumberID = '" + EscapeSqlLiteral(billnumberid) + "' AND BTypeID = '" + EscapeSqlLiteral(btypeid) + "'";
            int Rows = SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql);
            // True only when at least one row matched both ids.
            return Rows > 0 ? true : false;
        }

        /// <summary>
        /// 应收报警数据读取
        /// </summary>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            string LastSql = string.Format("EXECUTE [SavePtypeAlarm] '{0}'", EscapeSqlLiteral(btypeid));
            DataTable adt = SqlHelper.ExecuteDataTable(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql);
            return adt;
        }

        /// <summary>
        /// 人员数据删除
        /// </summary>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Deletes every person row whose staff equals LoginID and returns how many went, 0
            // when none matched.
            string LastSql = "delete from person where staff = '" + EscapeSqlLiteral(LoginID) + "'";
            return SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql);
        }

        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool flag = false;
            string json = "SELECT COUNT(1) FROM dbo.KaoqinList WHERE Status_IB = 1 ";
            DataTable LogType = SqlHelper.ExecuteDataTable(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, json);
            string LastSql;
            // The count comes back as a single cell, so the text "0" means KaoqinList has no
            // row flagged Status_IB = 1.
            if (LogType.Rows[0][0].ToString() == "0")
            {
                // [Begin] receives KaoqinBeginTime, while BeginTime records when the rules were
                // saved.
                LastSql = "INSERT INTO KaoqinList (Weeks, [End], Late, Late2, overTime, overTime2, companyaddress, companylat, [Begin], BeginTime, range, ifPhoto, Status_IB) VALUES ('"
                    + EscapeSqlLiteral(KaoqinWeeks) + "','" + EscapeSqlLiteral(KaoqinEndTime) + "','" + EscapeSqlLiteral(KaoqinLAteTime) + "','" + EscapeSqlLiteral(KaoqinLAteTime2)
                    + "','" + EscapeSqlLiteral(KaoqinoverTime) + "','" + EscapeSqlLiteral(KaoqinoverTime2) + "','" + EscapeSqlLiteral(Kaoqincompanyaddress) + "','" + EscapeSqlLiteral(kaoqincompanylat)
                    + "','" + EscapeSqlLiteral(KaoqinBeginTime) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + "','" + EscapeSqlLiteral(Kaoqinrange) + "','" + EscapeSqlLiteral(ifPhoto) + "','1')";
                flag = SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql) > 0 ? true : false;
            }
            else
            {
                // Rewrites every row flagged Status_IB = 1, the flag the insert sets. BeginTime is
                // restamped with the local clock on each save and is never taken from input.
                LastSql = "UPDATE KaoqinList SET Weeks = '" + EscapeSqlLiteral(KaoqinWeeks) + "', [End] = '" + EscapeSqlLiteral(KaoqinEndTime)
                    + "', Late = '" + EscapeSqlLiteral(KaoqinLAteTime) + "', Late2 = '" + EscapeSqlLiteral(KaoqinLAteTime2)
                    + "', overTime = '" + EscapeSqlLiteral(KaoqinoverTime) + "', overTime2 = '" + EscapeSqlLiteral(KaoqinoverTime2)
                    + "', companyaddress = '" + EscapeSqlLiteral(Kaoqincompanyaddress) + "', companylat = '" + EscapeSqlLiteral(kaoqincompanylat)
                    + "', [Begin] = '" + EscapeSqlLiteral(KaoqinBeginTime) + "', BeginTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + "', range = '" + EscapeSqlLiteral(Kaoqinrange) + "', ifPhoto = '" + EscapeSqlLiteral(ifPhoto) + "' WHERE Status_IB = 1";
                flag = SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql) > 0 ? true : false;
            }
            return flag;
        }

        public override bool UpdateLatitudeLongitude(string DBName,string lonLat)
        {
            string sql = "SELECT COUNT(1) FROM dbo.Warning_list WHERE 1=1 ";
            int Count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, sql));
            string LastSql = string.Empty;
            if (Count <= 0)
            {
                // Seeds Warning_list with one row per GPTypeBase id, each holding the same
                // location and the current local time. If GPTypeBase is empty, nothing is inserted
                // and the method returns false.
                LastSql = string.Format("INSERT INTO dbo.Warning_list SELECT id,'{0}','{1}' FROM GPTypeBase", EscapeSqlLiteral(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                // Once rows exist, every row gets the new location. The stored time is left
                // unchanged.
                LastSql = string.Format("UPDATE Warning_list SET Lng_Lat = '{0}' WHERE 1=1 ", EscapeSqlLiteral(lonLat));
            }
            return SqlHelper.ExecuteNonQuery(SqlHelper.CreateConn(ConfigurationManager.AppSettings[DBName]), CommandType.Text, LastSql) > 0 ? true : false;
        }
    }
}
