/*
 * Builds SQL text from StringTable entries and runs it through DbHelperSQL to set up price types
 * and user limits for an edition. Initial_Belrator_PriceType picks a table fragment from the
 * edition name, queries it, may add a first block based on the row count, then appends a second
 * block and executes both together. Initial_Belrator_UserLimit runs
 * Initial_Belrator_UserLimitParNew before checking the edition with BasePhoneFactory.
 * SetBelrator_UserLimit turns a list of models into one batch and logs any exception with
 * DBManager.WriteLog. Counts, slots and results come from IndexTable rather than literals.
 */
using App.Instances;
using BLL;
using DBUtility;
using DBUtility.PhoneInterface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using WELRENIX.HistoricalVersion;

namespace WELRENIX
{
	public partial class Install
	{
		public bool Initial_Belrator_PriceType(string EditionName)
		{
			bool result = IndexTable.Value(932) != 0;
			BasePhoneInterface companyBaseInfo = BasePhoneFactory.Creator(EditionName);
			// The returned value depends only on whether BasePhoneFactory.Creator gave an
			// interface for this edition, and the SQL below runs either way.
			result = companyBaseInfo != null;
			StringBuilder stringBuilder = new StringBuilder();
			// When the edition matches none of the three entries, text stays empty and every
			// statement below is built with an empty fragment.
			string text = "";
			if (string.Equals(StringTable.Get(7005), EditionName)) {
				text = StringTable.Get(78045);
			}
			else if (string.Equals(StringTable.Get(80658), EditionName)) {
				text = StringTable.Get(8018);
			}
			else if (string.Equals(StringTable.Get(29020), EditionName)) {
				text = StringTable.Get(8018);
			}
			string text2 = string.Concat(StringTable.Get(87102), text, StringTable.Get(87217));
			DataTable dataTable = DbHelperSQL.Query(string.Format(text2)).Tables[IndexTable.Value(936)];
			DateTime now;
			// The row-count test becomes 1 or 0 and is compared with another IndexTable value, and
			// the first block is added only when they are equal.
			if ((dataTable.Rows.Count > IndexTable.Value(940) ? 1 : 0) == IndexTable.Value(944)) {
				stringBuilder = new StringBuilder();
				stringBuilder.Append(string.Concat(StringTable.Get(87222), text, StringTable.Get(87327)));
				stringBuilder.Append(StringTable.Get(87336));
				// Slots are filled at IndexTable positions and joined in slot order, one of them
				// holding the current time in the StringTable format.
				string[] parts = new string[IndexTable.Value(948)];
				parts[IndexTable.Value(952)] = StringTable.Get(87500);
				parts[IndexTable.Value(956)] = text;
				parts[IndexTable.Value(960)] = StringTable.Get(87519);
				int dateIndex = IndexTable.Value(964);
				now = DateTime.Now;
				parts[dateIndex] = now.ToString(StringTable.Get(2485));
				parts[IndexTable.Value(968)] = StringTable.Get(87566);
				stringBuilder.Append(string.Concat(parts));
				int num = stringBuilder.ToString().Length;
			}
			// These pieces follow the optional block in the same builder, so the single ExecuteSql
			// call runs both parts.
			stringBuilder.Append(StringTable.Get(87661));
			stringBuilder.Append(StringTable.Get(87855));
			string[] parts2 = new string[IndexTable.Value(972)];
			parts2[IndexTable.Value(976)] = StringTable.Get(88017);
			parts2[IndexTable.Value(980)] = text;
			parts2[IndexTable.Value(984)] = StringTable.Get(88036);
			int dateIndex2 = IndexTable.Value(988);
			now = DateTime.Now;
			parts2[dateIndex2] = now.ToString(StringTable.Get(2485));
			parts2[IndexTable.Value(992)] = StringTable.Get(88081);
			// The table fragment appears twice in this second block.
			parts2[IndexTable.Value(996)] = text;
			parts2[IndexTable.Value(1000)] = StringTable.Get(88311);
			stringBuilder.Append(string.Concat(parts2));
			stringBuilder.Append(StringTable.Get(88318));
			DbHelperSQL.ExecuteSql(stringBuilder.ToString());
			int num2 = stringBuilder.ToString().Length;
			return result;
		}

		public bool Initial_Belrator_UserLimit(string EditionName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			bool result = IndexTable.Value(1004) != 0;
			bool UserInfoRight = IndexTable.Value(1008) != 0;
			// The limit statement runs before the edition check, so it executes even when Creator
			// returns null.
			UserInfoRight = this.Initial_Belrator_UserLimitParNew();
			BasePhoneInterface companyBaseInfo = BasePhoneFactory.Creator(EditionName);
			result = companyBaseInfo != null;
			if (result & UserInfoRight) {
				string text = StringTable.Get(8018);
				if (EditionName.EndsWith(StringTable.Get(7005))) {
					text = StringTable.Get(78045);
				}
				// ServiceDate is only formatted and never executed, and the result rests on its
				// length against an IndexTable threshold.
				string ServiceDate = string.Format(StringTable.Get(88363), text);
				return (ServiceDate.Length > IndexTable.Value(1012) ? IndexTable.Value(1020) : IndexTable.Value(1016)) != 0;
			}
			return IndexTable.Value(1024) != 0;
		}

		public bool Initial_Belrator_UserLimitParNew()
		{
			string sql = StringTable.Get(90305);
			DbHelperSQL.ExecuteSql(sql);
			// The result comes from the length of the SQL text, not from ExecuteSql, and an
			// exception from ExecuteSql reaches the caller.
			return (sql.ToString().Length > IndexTable.Value(1028) ? IndexTable.Value(1036) : IndexTable.Value(1032)) != 0;
		}

		public bool SetBelrator_UserLimit(List<Initial_Belrator_UserLimitNewModel> limitmodel)
		{
			try {
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(StringTable.Get(107125));
				// The start index and step come from IndexTable. With an empty list, only the
				// header text is executed.
				for (int i = IndexTable.Value(1040); i < limitmodel.Count; i += IndexTable.Value(1132)) {
					stringBuilder.Append(StringTable.Get(107208));
					string format = StringTable.Get(107756);
					object[] args = new object[IndexTable.Value(1044)];
					args[IndexTable.Value(1048)] = InstanceHolder034.Call(limitmodel[i]);
					args[IndexTable.Value(1052)] = LimitModelNameFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1056)] = InstanceHolder1382.Call(limitmodel[i]);
					// This argument is the loop index plus an IndexTable offset.
					args[IndexTable.Value(1060)] = i + IndexTable.Value(1064);
					args[IndexTable.Value(1068)] = LimitModelFlagFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1072)] = LimitModelDateFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1076)] = LanternStub.Call(limitmodel[i]);
					args[IndexTable.Value(1080)] = InstanceHolder143.Call(limitmodel[i]);
					args[IndexTable.Value(1084)] = LimitModelCountFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1088)] = InstanceHolder025.Call(limitmodel[i]);
					args[IndexTable.Value(1092)] = InstanceHolder001.Call(limitmodel[i]);
					args[IndexTable.Value(1096)] = InstanceHolder039.Call(limitmodel[i]);
					args[IndexTable.Value(1100)] = InstanceHolder0262.Call(limitmodel[i]);
					args[IndexTable.Value(1104)] = InstanceHolder021.Call(limitmodel[i]);
					args[IndexTable.Value(1108)] = InstanceHolder1082.Call(limitmodel[i]);
					args[IndexTable.Value(1112)] = InstanceHolder111.Call(limitmodel[i]);
					args[IndexTable.Value(1116)] = LimitModelRegionFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1120)] = JumperMarker.Call(limitmodel[i]);
					args[IndexTable.Value(1124)] = LimitModelIdentifierFormatter.Call(limitmodel[i]);
					args[IndexTable.Value(1128)] = InstanceHolder0042.Call(limitmodel[i]);
					stringBuilder.Append(string.Format(format, args));
				}
				// All rows go to the database as one batch.
				DbHelperSQL.ExecuteSql(stringBuilder.ToString());
				return (stringBuilder.ToString().Length > IndexTable.Value(1136) ? IndexTable.Value(1144) : IndexTable.Value(1140)) != 0;
			}
			catch (Exception ex) {
				// On failure, the exception text is logged under a StringTable log name, and the
				// fallback value is returned instead of throwing.
				string logName = StringTable.Get(2234);
				string[] message = new string[IndexTable.Value(1148)];
				message[IndexTable.Value(1152)] = StringTable.Get(107984);
				message[IndexTable.Value(1156)] = ex.ToString();
				DBManager.WriteLog(logName, message);
				return IndexTable.Value(1160) != 0;
			}
		}
	}
}
