#pragma warning disable
using DBUtility;
using Holders;
using System;
using System.Data;
namespace DBUtility.WEBEditionName
{
	internal partial class WebEditionQueryProvider : BaseWEBEditionName
	{
		public override int SaveHoliday(string KaoqinDate, string type, string DBName)
		{
			string[] array = new string[IntConstants.Get(106196)];
			array[IntConstants.Get(106200)] = StringResources.GetString(747642);
			array[IntConstants.Get(106204)] = EscapeSqlText(KaoqinDate);
			array[IntConstants.Get(106208)] = StringResources.GetString(747757);
			array[IntConstants.Get(106212)] = EscapeSqlText(type);
			array[IntConstants.Get(106216)] = StringResources.GetString(365220);
			string item = string.Concat(array);
			string[] array2 = new string[IntConstants.Get(106220)];
			array2[IntConstants.Get(106224)] = item;
			array2[IntConstants.Get(106228)] = StringResources.GetString(747782);
			array2[IntConstants.Get(106232)] = EscapeSqlText(KaoqinDate);
			array2[IntConstants.Get(106236)] = StringResources.GetString(64599);
			array2[IntConstants.Get(106240)] = EscapeSqlText(type);
			array2[IntConstants.Get(106244)] = StringResources.GetString(64599);
			string[] expr_151 = array2;
			int expr_15F = IntConstants.Get(106248);
			DateTime datetime = DateTime.Now;
			expr_151[expr_15F] = datetime.ToString(StringResources.GetString(64649));
			array2[IntConstants.Get(106252)] = StringResources.GetString(64606);
			item = string.Concat(array2);
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(item);
		}
		public override DataTable GetHolidayList(string aType, string teamid, string DBName)
		{
			string text = StringResources.GetString(1979308) + EscapeSqlText(teamid) + StringResources.GetString(18361);
			return DtHelper.GetWebSQLHelper(DBName).Query(text).Tables[IntConstants.Get(106256)];
		}
		public override int DelHolidayData(string num, string DBName)
		{
			string item = StringResources.GetString(748186) + EscapeSqlText(num) + StringResources.GetString(28787);
			return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(item);
		}
#if false // repeat of WebEditionQueryProvider.CustomerInfoLocation.cs (EscapeSqlText): the copy there is built
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif
	}
}
