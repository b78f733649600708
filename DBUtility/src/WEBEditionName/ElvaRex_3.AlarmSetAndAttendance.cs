using System;
using System.Linq;
using DBUtility;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Per-edition database layer: every value is spliced into SQL text as a quoted literal through
    /// EscapeSql, so each value must stay inside single quotes.
    /// </summary>
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改单据走向
        /// </summary>
        /// <param name="btypeid">客户类别</param>
        /// <param name="fieldValue">修改值1</param>
        /// <param name="fieldValue2">修改值2</param>
        /// <param name="type">修改类型(bMaxPrice/bMinPrice/actionId)</param>
        /// <param name="billnumberid">单据类别</param>
        /// <param name="DBName">账套信息</param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strsql = "";

            // type is compared ordinally and case-sensitively, and a null type throws. Only
            // bMaxPrice also writes a second column (bMax2Price from fieldValue2); the other two
            // ignore fieldValue2.
            if (type.Equals("bMaxPrice"))
            {
                // Unused slots stay null, and string.Concat treats null elements as empty, so the
                // array may be larger than the pieces it holds.
                string[] str = new string[20];
                str[0] = "update PtypeAlarmSet set bMaxPrice= '";
                str[1] = EscapeSql(fieldValue);
                str[2] = "',bMax2Price= '";
                str[3] = EscapeSql(fieldValue2);
                str[4] = "' where btypeid= '";
                str[5] = EscapeSql(btypeid);
                str[6] = "' and billnumberid= '";
                str[7] = EscapeSql(billnumberid);
                str[8] = "';";
                strsql = string.Concat(str);

            }
            else if (type.Equals("bMinPrice"))
            {
                string[] str = new string[20];
                str[0] = "update PtypeAlarmSet set bMinPrice= '";
                str[1] = EscapeSql(fieldValue);
                str[2] = "' where btypeid= '";
                str[3] = EscapeSql(btypeid);
                str[4] = "' and billnumberid= '";
                str[5] = EscapeSql(billnumberid);
                str[6] = "';";
                strsql = string.Concat(str);
            }
            else if (type.Equals("actionId"))
            {
                string[] str = new string[20];
                str[0] = "update PtypeAlarmSet set actionId= '";
                str[1] = EscapeSql(fieldValue);
                str[2] = "' where btypeid= '";
                str[3] = EscapeSql(btypeid);
                str[4] = "' and billnumberid= '";
                str[5] = EscapeSql(billnumberid);
                str[6] = "';";
                strsql = string.Concat(str);
            }

            return SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), strsql);
        }

        /// <summary>
        /// 查看客户类别是否存在，如果不存在则将默认值加进去一一客户走向里面
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {

            string[] str = new string[20];
            // If the category/bill pair has zero rows or duplicate rows, they are replaced by
            // exactly one row with actionId 0. An existing single row is left untouched.
            str[0] = "  declare @iss int                                         " +
                "  select @iss=count(*) from ptypealarmset where btypeid='";
            str[1] = EscapeSql(btypeid);
            str[2] = "'  and billnumberid = '";
            str[3] = EscapeSql(billnumberid);
            str[4] = "' if @iss<>1                                                " +
                "  begin                                                  " +
                "  delete ptypealarmset where btypeid='";
            str[5] = EscapeSql(btypeid);
            str[6] = "' and billnumberid = '";
            str[7] = EscapeSql(billnumberid);
            str[8] = "'  " +
                "  insert into ptypealarmset (billnumberid,btypeid,actionId)         " +
                "  values ('";
            str[9] = EscapeSql(billnumberid);
            str[10] = "','";
            str[11] = EscapeSql(btypeid);
            str[12] = "',0)  " +
                "  end ";
            string strSql = string.Concat(str);

            // An existing single row changes nothing, so false here can mean the row was already
            // in place.
            return (SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), strSql) > 0 ? true : false);


        }

        /// <summary>
        /// 检测客户走向
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {

            // This returns one row per bill type for this category; there is no filter on
            // billnumberid.
            string strSql = string.Format("select bMaxPrice,bMinPrice,bMax2Price,actionId,billnumberid from ptypealarmset where btypeid='{0}'", EscapeSql(btypeid));
            DataTable dt = SQLHelper.GetDataTable(SQLHelper.GetConnection(DBName), strSql);
            return dt;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="LoginID">登录名</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelPersonData(string LoginID, string DBName)
        {
            string[] str = new string[20];
            // This is a soft delete: the person row stays and states is set to 1. Every row with
            // this LoginID is affected.
            str[0] = " update person set states = 1 where LoginID = '";
            str[1] = EscapeSql(LoginID);
            str[2] = "'";
            string strSql = string.Concat(str);
            return SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), strSql);

        }

        /// <summary>
        /// 保存考勤信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool flg = false;

            string Sql = "select itemid from tb_KaoqinunifonnSet";

            DataTable dd = SQLHelper.GetDataTable(SQLHelper.GetConnection(DBName), Sql);

            // An empty table leads to an insert. Only the first row's itemid
            // is checked, and any value other than "1" leads to an insert.
            if (dd.Rows.Count == 0 || dd.Rows[0]["itemid"].ToString() != "1")
            {
                string[] str = new string[26];
                // The column order differs from the parameter order because KaoqinBeginTime comes
                // after kaoqincompanylat. The values below follow this column list, so both must
                // change together.
                str[0] = " INSERT INTO [dbo].[tb_KaoqinunifonnSet]" +
                            "([KaoqinWeeks]" +
                            ",[KaoqinEndTime]" +
                            ",[KaoqinLAteTime]" +
                            ",[KaoqinLAteTime2]" +
                            ",[KaoqinoverTime]" +
                            ",[KaoqinoverTime2]" +
                            ",[Kaoqincompanyaddress]" +
                            ",[kaoqincompanylat]" +
                            ",[KaoqinBeginTime]" +
                            ",[updatetime]" +
                            ",[Kaoqinrange]" +
                            ",[ifPhoto])" +
                          " VALUES ('";
                str[1] = EscapeSql(KaoqinWeeks);
                str[2] = "','";
                str[3] = EscapeSql(KaoqinEndTime);
                str[4] = "','";
                str[5] = EscapeSql(KaoqinLAteTime);
                str[6] = "','";
                str[7] = EscapeSql(KaoqinLAteTime2);
                str[8] = "','";
                str[9] = EscapeSql(KaoqinoverTime);
                str[10] = "','";
                str[11] = EscapeSql(KaoqinoverTime2);
                str[12] = "','";
                str[13] = EscapeSql(Kaoqincompanyaddress);
                str[14] = "','";
                str[15] = EscapeSql(kaoqincompanylat);
                str[16] = "','";
                str[17] = EscapeSql(KaoqinBeginTime);
                str[18] = "'," +
                            "'";
                str[19] = Util.SwitchDate(DateTime.Now, "STR_N");
                str[20] = "','";
                str[21] = EscapeSql(Kaoqinrange);
                str[22] = "','";
                str[23] = EscapeSql(ifPhoto);
                str[24] = "'";
                str[25] = ")";
                string strSql = string.Concat(str);



                flg = (SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), strSql) > 0 ? true : false);

            }
            else
            {
                string[] str = new string[25];
                // There is no WHERE clause, so every row of the table is overwritten.
                str[0] = " update [tb_KaoqinunifonnSet] set KaoqinWeeks = '";
                str[1] = EscapeSql(KaoqinWeeks);
                str[2] = "', KaoqinEndTime = '";
                str[3] = EscapeSql(KaoqinEndTime);
                str[4] = "', KaoqinLAteTime = '";
                str[5] = EscapeSql(KaoqinLAteTime);
                str[6] = "', KaoqinLAteTime2 = '";
                str[7] = EscapeSql(KaoqinLAteTime2);
                str[8] = "', KaoqinoverTime = '";
                str[9] = EscapeSql(KaoqinoverTime);
                str[10] = "', KaoqinoverTime2 = '";
                str[11] = EscapeSql(KaoqinoverTime2);
                str[12] = "', Kaoqincompanyaddress = '";
                str[13] = EscapeSql(Kaoqincompanyaddress);
                str[14] = "', kaoqincompanylat = '";
                str[15] = EscapeSql(kaoqincompanylat);
                str[16] = "', KaoqinBeginTime = '";
                str[17] = EscapeSql(KaoqinBeginTime);
                str[18] = "', updatetime = '";
                str[19] = Util.SwitchDate(DateTime.Now, "STR_N");
                str[20] = "', Kaoqinrange = '";
                str[21] = EscapeSql(Kaoqinrange);
                str[22] = "', ifPhoto = '";
                str[23] = EscapeSql(ifPhoto);
                str[24] = "'";
                string strSql = string.Concat(str);

                flg = (SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), strSql) > 0 ? true : false);
            }
            return flg;

        }

        /// <summary>
        /// 修改经纬度坐标值
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="lonLat"></param>
        /// <returns></returns>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {


            string Sql = "select itemid from tb_KaoqinunifonnSet";

            // ExecuteScalar reads itemid from the first row only. No rows gives null, which maps
            // to 0 and leads to the insert path.
            object itemid = SQLHelper.ExecuteScalar(SQLHelper.GetConnection(DBName), Sql);
            int m = (itemid == null || itemid == DBNull.Value) ? 0 : Convert.ToInt32(itemid);

            string sql = string.Empty;
            // This test is itemid > 0, while SaveAttendanceData tests for itemid == "1". A row
            // with itemid 2 is updated here but causes an insert there.
            if (m > 0)
            {

                // This update also has no WHERE clause, so all rows get the new value. The whole
                // lonLat string goes into kaoqincompanylat, the same column SaveAttendanceData
                // writes.
                sql = "update tb_KaoqinunifonnSet set kaoqincompanylat = '" + EscapeSql(lonLat) + "'";

            }
            else
            {
                // A new row gets only the coordinates and updatetime, and every other attendance
                // column takes the table's defaults.
                string s1 = "insert into  tb_KaoqinunifonnSet (kaoqincompanylat, updatetime)values('";
                string s2 = EscapeSql(lonLat);
                string s3 = Util.SwitchDate(DateTime.Now, "STR_N");
                sql = string.Concat(s1, s2, "','", s3, "')");
            }

            return SQLHelper.ExecuteNonQuery(SQLHelper.GetConnection(DBName), sql) > 0;

        }

#if false // repeat of ElvaRex_3.SaleReportPriceList.cs (EscapeSql): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside its literal, for example a'b becomes
            // a''b. A null input stays null, and Concat turns it into an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
