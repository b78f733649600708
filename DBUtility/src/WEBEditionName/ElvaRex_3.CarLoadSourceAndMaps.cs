using Holders;
using static Model.Web_Query;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
	internal partial class ElvaRex_3 : BaseWEBEditionName
	{
		public override DataTable GetCarLoadSourceBillLoading(Query_CarLoadSourceBillLoading csbl, int page, int pageSize, ref int count, string DBName, string dispatchBillType)
		{
			DataTable dataTable = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(220816)).Tables[IntConstants.Get(145592)];
			string condition = "";
			if ((string.IsNullOrEmpty(csbl.BeginDate) ? IntConstants.Get(145600) : ((string.IsNullOrEmpty(csbl.EndDate) ? 1 : 0) == IntConstants.Get(145596) ? 1 : 0)) != 0)
			{
				string[] value = new string[IntConstants.Get(145604)];
				value[IntConstants.Get(145608)] = condition;
				value[IntConstants.Get(145612)] = StringResources.GetString(220935);
				value[IntConstants.Get(145616)] = EscapeSql(csbl.BeginDate);
				value[IntConstants.Get(145620)] = StringResources.GetString(221000);
				value[IntConstants.Get(145624)] = EscapeSql(csbl.EndDate);
				value[IntConstants.Get(145628)] = StringResources.GetString(221033);
				condition = string.Concat(value);
			}
			if ((string.IsNullOrEmpty(csbl.BillCode) ? 1 : 0) == IntConstants.Get(145632))
			{
				condition = condition + StringResources.GetString(221054) + EscapeSql(csbl.BillCode.Trim()) + StringResources.GetString(160663);
			}
			condition = condition + this.StrConverToWhereLikes(IntConstants.Get(145636) != 0, StringResources.GetString(221115), csbl.STypeID);
			condition = condition + this.StrConverToWhereLikes(IntConstants.Get(145640) != 0, StringResources.GetString(1563208), csbl.KTypeID);
			condition = condition + this.StrConverToWhereLikes(IntConstants.Get(145644) != 0, StringResources.GetString(221189), csbl.licenseplatenumber);
			condition = condition + this.StrConverToWhereLikes(IntConstants.Get(145648) != 0, StringResources.GetString(221222), csbl.ETypeID);
			string sumCondition = "";
			sumCondition = sumCondition + this.StrConverToWhereLikes(IntConstants.Get(145652) != 0, StringResources.GetString(221255), csbl.LodeID);
			condition = condition + this.StrConverToWhereLikes(IntConstants.Get(145656) != 0, StringResources.GetString(221278), csbl.LodeID);
			string tableName = StringResources.GetString(24345);
			string joinTable = StringResources.GetString(209543);
			string detailTable = StringResources.GetString(209560);
			int number = IntConstants.Get(145660);
			string suffix = StringResources.GetString(24340);
			if (dispatchBillType == StringResources.GetString(221297))
			{
				tableName = StringResources.GetString(24413);
				detailTable = StringResources.GetString(209706);
				joinTable = StringResources.GetString(209687);
				if (dataTable.Rows.Count > IntConstants.Get(145664))
				{
					condition = condition + StringResources.GetString(221316);
				}
				condition = condition + StringResources.GetString(221363);
				suffix = StringResources.GetString(25274);
			}
			else if (dispatchBillType == StringResources.GetString(209635))
			{
				condition = condition + StringResources.GetString(221422);
				condition = condition + StringResources.GetString(221469);
			}
			else
			{
				number = IntConstants.Get(145668);
				condition = condition + StringResources.GetString(221526);
				condition = condition + StringResources.GetString(221469);
			}
			if ((string.IsNullOrEmpty(csbl.BillState) ? 1 : 0) == IntConstants.Get(145672))
			{
				if (csbl.BillState == StringResources.GetString(28622))
				{
					condition = condition + StringResources.GetString(2385670) + tableName + StringResources.GetString(222094);
				}
				else if (csbl.BillState == StringResources.GetString(22588))
				{
					condition = condition + StringResources.GetString(2385948) + tableName + StringResources.GetString(221851);
				}
				else if (csbl.BillState == StringResources.GetString(22585))
				{
					condition = condition + StringResources.GetString(2386182) + tableName + StringResources.GetString(221851);
				}
			}
			string joins = "";
			string[] settings = this.GetDisplayFields(DBName);
			if (string.IsNullOrEmpty(settings[IntConstants.Get(145676)]))
			{
				joins = joins + settings[IntConstants.Get(145680)];
			}
			else
			{
				joins = joins + string.Format(StringResources.GetString(222335), settings[IntConstants.Get(145684)], joinTable, settings[IntConstants.Get(145688)]);
			}
			if (string.IsNullOrEmpty(settings[IntConstants.Get(145692)]))
			{
				joins = joins + settings[IntConstants.Get(145696)];
			}
			else
			{
				joins = joins + string.Format(StringResources.GetString(223497), settings[IntConstants.Get(145700)], joinTable, settings[IntConstants.Get(145704)]);
			}
			string template = StringResources.GetString(224659) + ((tableName == StringResources.GetString(24413)) ? StringResources.GetString(227503) : "") + StringResources.GetString(2386416);
			object[] args = new object[IntConstants.Get(145708)];
			args[IntConstants.Get(145712)] = condition;
			args[IntConstants.Get(145716)] = tableName;
			args[IntConstants.Get(145720)] = number;
			args[IntConstants.Get(145724)] = joins;
			args[IntConstants.Get(145728)] = detailTable;
			args[IntConstants.Get(145732)] = sumCondition;
			args[IntConstants.Get(145736)] = suffix;
			string sql = string.Format(template, args);
			string[] parts = new string[IntConstants.Get(145740)];
			parts[IntConstants.Get(145744)] = StringResources.GetString(1572849);
			parts[IntConstants.Get(145748)] = sql;
			parts[IntConstants.Get(145752)] = StringResources.GetString(230830);
			int bound = page + IntConstants.Get(145760);
			parts[IntConstants.Get(145756)] = bound.ToString();
			parts[IntConstants.Get(145764)] = StringResources.GetString(230883);
			bound = page + pageSize;
			parts[IntConstants.Get(145768)] = bound.ToString();
			string pagedSql = string.Concat(parts);
			count = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(145772)].Rows.Count;
			return DtHelper.GetWebSQLHelper(DBName).Query(pagedSql).Tables[IntConstants.Get(145776)];
		}

		public override int UpdateBtypeAddress(string address, string btypeid, string DBName)
		{
			DbHelperSQL dbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
			string[] value = new string[IntConstants.Get(145780)];
			value[IntConstants.Get(145784)] = StringResources.GetString(230894);
			value[IntConstants.Get(145788)] = EscapeSql(address);
			value[IntConstants.Get(145792)] = StringResources.GetString(230959);
			value[IntConstants.Get(145796)] = EscapeSql(btypeid);
			value[IntConstants.Get(145800)] = StringResources.GetString(18361);
			string cmdText = string.Concat(value);
			return dbHelperSQL.ExecuteSql(cmdText);
		}

		public override DataTable GetTree(string DBName, string TypeT, string id)
		{
			string sql = string.Empty;
			if (TypeT == StringResources.GetString(230992))
			{
				sql = StringResources.GetString(230997);
			}
			SqlParameter sqlParameter = new SqlParameter(StringResources.GetString(231205), id);
			DbHelperSQL dbHelperSQL = DtHelper.GetWebSQLHelper(DBName);
			string cmdText = sql;
			SqlParameter[] value = new SqlParameter[IntConstants.Get(145804)];
			value[IntConstants.Get(145808)] = sqlParameter;
			return dbHelperSQL.Query(cmdText, value).Tables[IntConstants.Get(145812)];
		}

		public override DataTable GetTodayBillTotalWithMap(string btypeid, string DBName)
		{
			return DtHelper.GetWebSQLHelper(DBName).Query(SingleArgFormatter.Format(StringResources.GetString(231218), EscapeSql(btypeid))).Tables[IntConstants.Get(145816)];
		}

		public override DataTable GetCustomerInfoWithMap(string btypeid, string DBName)
		{
			return DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(234458) + EscapeSql(btypeid) + StringResources.GetString(28787)).Tables[IntConstants.Get(145820)];
		}

#if false // repeat of ElvaRex_3.SaleReportPriceList.cs (EscapeSql): the copy there is built
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif
	}
}
