/*
 * Stores, lists and deletes holiday settings for a web database named by DBName. Each method
 * builds one SQL text from resource strings and the caller's values, then runs it through the SQL
 * helper that DtHelper returns for that database. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3: BaseWEBEditionName
    {
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            KaoqinDate = EscapeSqlText(KaoqinDate);
            type = EscapeSqlText(type);
            // The statement is built in two stages. The pieces of the first array are joined into
            // ConXml, and ConXml then becomes the first piece of the second array. Array sizes and
            // slot positions all come from IntConstants.
            string[] xmlValue = new string[IntConstants.Get(167868)];
            xmlValue[IntConstants.Get(167872)] = StringResources.GetString(747642);
            xmlValue[IntConstants.Get(167876)] = KaoqinDate;
            xmlValue[IntConstants.Get(167880)] = StringResources.GetString(747757);
            xmlValue[IntConstants.Get(167884)] = type;
            xmlValue[IntConstants.Get(167888)] = StringResources.GetString(365220);
            string ConXml = string.Concat(xmlValue);

            string[] aXml = new string[IntConstants.Get(167892)];
            aXml[IntConstants.Get(167896)] = ConXml;
            aXml[IntConstants.Get(167900)] = StringResources.GetString(747782);
            aXml[IntConstants.Get(167904)] = KaoqinDate;
            aXml[IntConstants.Get(167908)] = StringResources.GetString(64599);
            aXml[IntConstants.Get(167912)] = type;
            aXml[IntConstants.Get(167916)] = StringResources.GetString(64599);
            int dateIndex = IntConstants.Get(167920);
            // The current local time is formatted with a resource pattern and written into the
            // statement, so each call carries the time it ran.
            DateTime now = DateTime.Now;
            aXml[dateIndex] = now.ToString(StringResources.GetString(64649));
            aXml[IntConstants.Get(167924)] = StringResources.GetString(64606);
            string myConXml = string.Concat(aXml);
            // The helper's ExecuteSql count is returned unchanged.
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(myConXml);
        }

        //获取OA考勤节假日设置信息
        public override DataTable GetHolidayList(string aType, string teamid, string DBName)
        {
            // Single quotes are doubled before the id goes between the two resource strings. A
            // null id stays null, and string concatenation then inserts nothing.
            string safeTeamId = teamid == null ? null : teamid.Replace("'", "''");
            string aSql = StringResources.GetString(1979308) + safeTeamId + StringResources.GetString(18361);

            // Only the table at the IntConstants index of the returned DataSet is handed back.
            return DtHelper.GetWebSQLHelper(DBName).Query(aSql).Tables[IntConstants.Get(167928)];
        }

        //删除
        public override int DelHolidayData(string num, string DBName)
        {
            string numValue = num == null ? null : num.Replace("'", "''");
            string conXML = StringResources.GetString(748186) + numValue + StringResources.GetString(28787);
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(conXML);
        }
    }
}
