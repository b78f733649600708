/*
 * Writes dispatch-related fields onto orders, either for every order on a car-load bill or for one
 * given bill. Both paths read path settings from the database and build two batches by
 * concatenating resource fragments with values read back from query results. One batch holds
 * order-level statements and the other holds per-field detail statements. The order batch is
 * executed before the detail batch. Caller-supplied IDs pass through EscapeSqlLiteral before they
 * enter query text, while values read from result rows are inserted as read.
 */
using System;
using System.Collections;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		/// <summary>
		/// Whether carLoadBillID is empty, compared with a constant, chooses between the car-load
		/// branch and the single-bill branch, which uses billID and billType.
		/// </summary>
		public override void SetDispatchField(string billID, string billType, string carLoadBillID, string DBName)
		{
			// Both branches share these fragments and column names. setPrefix, setMiddle and
			// setTail frame each detail statement around the key column value, which appears three
			// times.
			string keyColumn = StringResources.GetString(1021670);
			string kindColumn = StringResources.GetString(1021691);
			string setPrefix = StringResources.GetString(3564216);
			string setMiddle = StringResources.GetString(3564724);
			string setTail = StringResources.GetString(1022982);
			string orderFragment1 = StringResources.GetString(3564101);
			string orderFragment2 = StringResources.GetString(3564146);
			string orderFragment3 = StringResources.GetString(3564185);
			string statementEnd = StringResources.GetString(346083);

			if ((string.IsNullOrEmpty(carLoadBillID) ? 1 : 0) == IntConstants.Get(212980))
			{
				// carLoadBillID passes through EscapeSqlLiteral before it is concatenated into the
				// order query and formatted into the path query.
				carLoadBillID = EscapeSqlLiteral(carLoadBillID);
				string orderQuery = StringResources.GetString(1019306) + carLoadBillID + StringResources.GetString(1020480);
				DataTable orders = DtHelper.GetWebSQLHelper(DBName).Query(orderQuery).Tables[IntConstants.Get(212984)];

				string pathQuery = string.Format(StringResources.GetString(1020555), carLoadBillID);
				DataTable paths = DtHelper.GetWebSQLHelper(DBName).Query(pathQuery).Tables[IntConstants.Get(212988)];

				string separator = StringResources.GetString(32609);
				string pathColumn1 = StringResources.GetString(1021591);
				string pathColumn2 = StringResources.GetString(1021630);
				string pathColumn3 = StringResources.GetString(1021645);
				string templateColumn = StringResources.GetString(119743);
				string pathColumn4 = StringResources.GetString(358857);
				string firstValueColumn = StringResources.GetString(119730);
				string secondValueColumn = StringResources.GetString(419024);

				// A path piece gets the separator appended only when its column has text, so an
				// empty setting adds nothing. The template column gets no separator because it is
				// combined with other pieces later. Every piece is read from a row picked by
				// constants, so an empty paths table throws here.
				string pathPart1 = string.IsNullOrEmpty(Convert.ToString(paths.Rows[IntConstants.Get(212992)][pathColumn1]))
					? ""
					: (Convert.ToString(paths.Rows[IntConstants.Get(212996)][pathColumn1]) + separator);
				string pathPart2 = string.IsNullOrEmpty(Convert.ToString(paths.Rows[IntConstants.Get(213000)][pathColumn2]))
					? ""
					: (Convert.ToString(paths.Rows[IntConstants.Get(213004)][pathColumn2]) + separator);
				string pathPart3 = string.IsNullOrEmpty(Convert.ToString(paths.Rows[IntConstants.Get(213008)][pathColumn3]))
					? ""
					: (Convert.ToString(paths.Rows[IntConstants.Get(213012)][pathColumn3]) + separator);
				string pathTemplate = string.IsNullOrEmpty(Convert.ToString(paths.Rows[IntConstants.Get(213016)][templateColumn]))
					? ""
					: Convert.ToString(paths.Rows[IntConstants.Get(213020)][templateColumn]);
				string pathPart4 = string.IsNullOrEmpty(Convert.ToString(paths.Rows[IntConstants.Get(213024)][pathColumn4]))
					? ""
					: (Convert.ToString(paths.Rows[IntConstants.Get(213028)][pathColumn4]) + separator);

				string originalUpdate = "";
				string detailUpdates = "";

				// Enumerating by hand and disposing in finally works the same as a foreach over
				// the order rows.
				IEnumerator enumerator = orders.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow row = (DataRow)enumerator.Current;
						// A row is skipped unless the emptiness of its key column, and then of its
						// kind column, each matches a constant. Only rows that pass both checks
						// add statements.
						if ((string.IsNullOrEmpty(Convert.ToString(row[keyColumn])) ? 1 : 0) != IntConstants.Get(213032))
						{
							continue;
						}
						if ((string.IsNullOrEmpty(Convert.ToString(row[kindColumn])) ? 1 : 0) != IntConstants.Get(213036))
						{
							continue;
						}

						// Each row that passes adds one order-level statement to the running
						// originalUpdate text, built from its key, first value and second value
						// columns.
						string[] originalParts = new string[IntConstants.Get(213040)];
						originalParts[IntConstants.Get(213044)] = originalUpdate;
						originalParts[IntConstants.Get(213048)] = orderFragment1;
						originalParts[IntConstants.Get(213052)] = Convert.ToString(row[keyColumn]);
						originalParts[IntConstants.Get(213056)] = orderFragment2;
						originalParts[IntConstants.Get(213060)] = Convert.ToString(row[firstValueColumn]);
						originalParts[IntConstants.Get(213064)] = orderFragment3;
						originalParts[IntConstants.Get(213068)] = Convert.ToString(row[secondValueColumn]);
						originalParts[IntConstants.Get(213072)] = statementEnd;
						originalUpdate = string.Concat(originalParts);

						// The kind column picks which path piece goes into the detail statement.
						// The joined pieces act as a format string that takes the first value, the
						// second value and the path piece. These checks are separate ifs, so a row
						// adds one detail statement for every resource string its kind equals.
						if (Convert.ToString(row[kindColumn]) == StringResources.GetString(1021839))
						{
							string previous = detailUpdates;
							string[] parts = new string[IntConstants.Get(213076)];
							parts[IntConstants.Get(213080)] = setPrefix;
							parts[IntConstants.Get(213084)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213088)] = setMiddle;
							parts[IntConstants.Get(213092)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213096)] = setTail;
							parts[IntConstants.Get(213100)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213104)] = StringResources.GetString(3565288);
							detailUpdates = previous + string.Format(string.Concat(parts), Convert.ToString(row[firstValueColumn]), Convert.ToString(row[secondValueColumn]), pathPart1);
						}
						if (Convert.ToString(row[kindColumn]) == StringResources.GetString(1023273))
						{
							string previous = detailUpdates;
							string[] parts = new string[IntConstants.Get(213108)];
							parts[IntConstants.Get(213112)] = setPrefix;
							parts[IntConstants.Get(213116)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213120)] = setMiddle;
							parts[IntConstants.Get(213124)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213128)] = setTail;
							parts[IntConstants.Get(213132)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213136)] = StringResources.GetString(3565564);
							detailUpdates = previous + string.Format(string.Concat(parts), Convert.ToString(row[firstValueColumn]), Convert.ToString(row[secondValueColumn]), pathPart2);
						}
						// This kind is compared with the same resource string that names the third
						// path column.
						if (Convert.ToString(row[kindColumn]) == StringResources.GetString(1021645))
						{
							string previous = detailUpdates;
							string[] parts = new string[IntConstants.Get(213140)];
							parts[IntConstants.Get(213144)] = setPrefix;
							parts[IntConstants.Get(213148)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213152)] = setMiddle;
							parts[IntConstants.Get(213156)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213160)] = setTail;
							parts[IntConstants.Get(213164)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213168)] = StringResources.GetString(3565288);
							detailUpdates = previous + string.Format(string.Concat(parts), Convert.ToString(row[firstValueColumn]), Convert.ToString(row[secondValueColumn]), pathPart3);
						}
						if (Convert.ToString(row[kindColumn]) == StringResources.GetString(1023296))
						{
							string previous = detailUpdates;
							string[] parts = new string[IntConstants.Get(213172)];
							parts[IntConstants.Get(213176)] = setPrefix;
							parts[IntConstants.Get(213180)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213184)] = setMiddle;
							parts[IntConstants.Get(213188)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213192)] = setTail;
							parts[IntConstants.Get(213196)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213200)] = StringResources.GetString(3565838);
							// For this kind the path is the template plus a per-row column value
							// placed between two resource strings. It is empty when no template is
							// set.
							string templatePath = string.IsNullOrEmpty(pathTemplate)
								? ""
								: (pathTemplate + StringResources.GetString(1023329) + Convert.ToString(row[StringResources.GetString(1023334)]) + StringResources.GetString(1023347));
							detailUpdates = previous + string.Format(string.Concat(parts), Convert.ToString(row[firstValueColumn]), Convert.ToString(row[secondValueColumn]), templatePath);
						}
						if (Convert.ToString(row[kindColumn]) == StringResources.GetString(1023352))
						{
							string previous = detailUpdates;
							string[] parts = new string[IntConstants.Get(213204)];
							parts[IntConstants.Get(213208)] = setPrefix;
							parts[IntConstants.Get(213212)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213216)] = setMiddle;
							parts[IntConstants.Get(213220)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213224)] = setTail;
							parts[IntConstants.Get(213228)] = Convert.ToString(row[keyColumn]);
							parts[IntConstants.Get(213232)] = StringResources.GetString(3565288);
							detailUpdates = previous + string.Format(string.Concat(parts), Convert.ToString(row[firstValueColumn]), Convert.ToString(row[secondValueColumn]), pathPart4);
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}

				// The order batch runs before the detail batch, each only when its text's
				// emptiness matches the constant.
				if ((string.IsNullOrEmpty(originalUpdate) ? 1 : 0) == IntConstants.Get(213236))
				{
					DtHelper.GetWebSQLHelper(DBName).ExecuteSql(originalUpdate);
				}
				if ((string.IsNullOrEmpty(detailUpdates) ? 1 : 0) == IntConstants.Get(213240))
				{
					DtHelper.GetWebSQLHelper(DBName).ExecuteSql(detailUpdates);
				}
			}
			else
			{
				// For a single bill, billID and billType pass through EscapeSqlLiteral before the
				// bill lookup. billType is later concatenated, in this escaped form, into five
				// field queries.
				billID = EscapeSqlLiteral(billID);
				billType = EscapeSqlLiteral(billType);
				string sql = string.Format(StringResources.GetString(1023373), billID, billType);
				DataTable table = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(213244)];

				string templatePath = "";
				// templatePath is the bill's template column plus a per-row column placed between
				// resource strings. A null template adds nothing, because concatenating null
				// yields empty text. Its closing resource string is not the one used in the
				// car-load branch.
				if (table.Rows.Count > IntConstants.Get(213248))
				{
					object templateValue = table.Rows[IntConstants.Get(213252)][StringResources.GetString(119743)];
					string templateText;
					if (templateValue == null)
					{
						templateText = null;
					}
					else
					{
						templateText = Convert.ToString(templateValue);
					}
					templatePath = templateText + StringResources.GetString(1023329) + Convert.ToString(table.Rows[IntConstants.Get(213256)][StringResources.GetString(1023334)]) + StringResources.GetString(1024113);
				}

				// With no bill row there is nothing to update, so the method returns before any
				// further query or write.
				if (table.Rows.Count == 0) return;
				// A column of the bill row is formatted into the next query with
				// SingleArgFormatter. The four path values are read from a row of that result
				// picked by constants, so an empty result throws.
				sql = SingleArgFormatter.Format(StringResources.GetString(2623853), Convert.ToString(table.Rows[IntConstants.Get(213260)][StringResources.GetString(1025018)]));
				table = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(213264)];

				string pathValue1 = Convert.ToString(table.Rows[IntConstants.Get(213268)][StringResources.GetString(1021591)]);
				string pathValue2 = Convert.ToString(table.Rows[IntConstants.Get(213272)][StringResources.GetString(1021630)]);
				string pathValue3 = Convert.ToString(table.Rows[IntConstants.Get(213276)][StringResources.GetString(1021645)]);
				string pathValue4 = Convert.ToString(table.Rows[IntConstants.Get(213280)][StringResources.GetString(358857)]);

				// billTable comes from Billtype.GetBillTypeName and is written into both the order
				// and the detail statements. orderUpdate starts from a resource prefix.
				string billTable = Billtype.GetBillTypeName(DBName, billType);
				string orderUpdate = StringResources.GetString(838386);
				string itemQuery = "";

				// Five blocks follow, each querying one field setting for this bill type by
				// changing the suffix. A block adds an order statement and a detail statement only
				// when a row exists and its key column's emptiness matches the constant.
				itemQuery = StringResources.GetString(1025045) + billType + StringResources.GetString(1025201);
				table = DtHelper.GetWebSQLHelper(DBName).Query(itemQuery).Tables[IntConstants.Get(213284)];
				if (table.Rows.Count > IntConstants.Get(213288))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(213292)][keyColumn])) ? 1 : 0) == IntConstants.Get(213296))
					{
						string[] orderParts = new string[IntConstants.Get(213300)];
						orderParts[IntConstants.Get(213304)] = orderUpdate;
						orderParts[IntConstants.Get(213308)] = orderFragment1;
						orderParts[IntConstants.Get(213312)] = Convert.ToString(table.Rows[IntConstants.Get(213316)][keyColumn]);
						orderParts[IntConstants.Get(213320)] = orderFragment2;
						orderParts[IntConstants.Get(213324)] = billID;
						orderParts[IntConstants.Get(213328)] = orderFragment3;
						orderParts[IntConstants.Get(213332)] = billTable;
						orderParts[IntConstants.Get(213336)] = statementEnd;
						orderUpdate = string.Concat(orderParts);

						string[] parts = new string[IntConstants.Get(213340)];
						parts[IntConstants.Get(213344)] = setPrefix;
						parts[IntConstants.Get(213348)] = Convert.ToString(table.Rows[IntConstants.Get(213352)][keyColumn]);
						parts[IntConstants.Get(213356)] = setMiddle;
						parts[IntConstants.Get(213360)] = Convert.ToString(table.Rows[IntConstants.Get(213364)][keyColumn]);
						parts[IntConstants.Get(213368)] = setTail;
						parts[IntConstants.Get(213372)] = Convert.ToString(table.Rows[IntConstants.Get(213376)][keyColumn]);
						parts[IntConstants.Get(213380)] = StringResources.GetString(3566124);
						// This first block assigns sql instead of appending, which replaces the
						// lookup query text held in sql. If this block adds nothing, sql keeps
						// that text and the later blocks append to it.
						sql = string.Format(string.Concat(parts), billID, billTable, pathValue1);
					}
				}

				itemQuery = StringResources.GetString(1025045) + billType + StringResources.GetString(1025544);
				table = DtHelper.GetWebSQLHelper(DBName).Query(itemQuery).Tables[IntConstants.Get(213384)];
				if (table.Rows.Count > IntConstants.Get(213388))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(213392)][keyColumn])) ? 1 : 0) == IntConstants.Get(213396))
					{
						string[] orderParts = new string[IntConstants.Get(213400)];
						orderParts[IntConstants.Get(213404)] = orderUpdate;
						orderParts[IntConstants.Get(213408)] = orderFragment1;
						orderParts[IntConstants.Get(213412)] = Convert.ToString(table.Rows[IntConstants.Get(213416)][keyColumn]);
						orderParts[IntConstants.Get(213420)] = orderFragment2;
						orderParts[IntConstants.Get(213424)] = billID;
						orderParts[IntConstants.Get(213428)] = orderFragment3;
						orderParts[IntConstants.Get(213432)] = billTable;
						orderParts[IntConstants.Get(213436)] = statementEnd;
						orderUpdate = string.Concat(orderParts);

						string previous = sql;
						string[] parts = new string[IntConstants.Get(213440)];
						parts[IntConstants.Get(213444)] = setPrefix;
						parts[IntConstants.Get(213448)] = Convert.ToString(table.Rows[IntConstants.Get(213452)][keyColumn]);
						parts[IntConstants.Get(213456)] = setMiddle;
						parts[IntConstants.Get(213460)] = Convert.ToString(table.Rows[IntConstants.Get(213464)][keyColumn]);
						parts[IntConstants.Get(213468)] = setTail;
						parts[IntConstants.Get(213472)] = Convert.ToString(table.Rows[IntConstants.Get(213476)][keyColumn]);
						parts[IntConstants.Get(213480)] = StringResources.GetString(2118423);
						// Each detail statement gets billID, billTable and the path value for its
						// field as format arguments.
						sql = previous + string.Format(string.Concat(parts), billID, billTable, pathValue2);
					}
				}

				itemQuery = StringResources.GetString(1025045) + billType + StringResources.GetString(1025605);
				table = DtHelper.GetWebSQLHelper(DBName).Query(itemQuery).Tables[IntConstants.Get(213484)];
				if (table.Rows.Count > IntConstants.Get(213488))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(213492)][keyColumn])) ? 1 : 0) == IntConstants.Get(213496))
					{
						string[] orderParts = new string[IntConstants.Get(213500)];
						orderParts[IntConstants.Get(213504)] = orderUpdate;
						orderParts[IntConstants.Get(213508)] = orderFragment1;
						orderParts[IntConstants.Get(213512)] = Convert.ToString(table.Rows[IntConstants.Get(213516)][keyColumn]);
						orderParts[IntConstants.Get(213520)] = orderFragment2;
						orderParts[IntConstants.Get(213524)] = billID;
						orderParts[IntConstants.Get(213528)] = orderFragment3;
						orderParts[IntConstants.Get(213532)] = billTable;
						orderParts[IntConstants.Get(213536)] = statementEnd;
						orderUpdate = string.Concat(orderParts);

						string previous = sql;
						string[] parts = new string[IntConstants.Get(213540)];
						parts[IntConstants.Get(213544)] = setPrefix;
						parts[IntConstants.Get(213548)] = Convert.ToString(table.Rows[IntConstants.Get(213552)][keyColumn]);
						parts[IntConstants.Get(213556)] = setMiddle;
						parts[IntConstants.Get(213560)] = Convert.ToString(table.Rows[IntConstants.Get(213564)][keyColumn]);
						parts[IntConstants.Get(213568)] = setTail;
						parts[IntConstants.Get(213572)] = Convert.ToString(table.Rows[IntConstants.Get(213576)][keyColumn]);
						parts[IntConstants.Get(213580)] = StringResources.GetString(3566124);
						sql = previous + string.Format(string.Concat(parts), billID, billTable, pathValue3);
					}
				}

				itemQuery = StringResources.GetString(1025045) + billType + StringResources.GetString(1025668);
				table = DtHelper.GetWebSQLHelper(DBName).Query(itemQuery).Tables[IntConstants.Get(213584)];
				if (table.Rows.Count > IntConstants.Get(213588))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(213592)][keyColumn])) ? 1 : 0) == IntConstants.Get(213596))
					{
						string[] orderParts = new string[IntConstants.Get(213600)];
						orderParts[IntConstants.Get(213604)] = orderUpdate;
						orderParts[IntConstants.Get(213608)] = orderFragment1;
						orderParts[IntConstants.Get(213612)] = Convert.ToString(table.Rows[IntConstants.Get(213616)][keyColumn]);
						orderParts[IntConstants.Get(213620)] = orderFragment2;
						orderParts[IntConstants.Get(213624)] = billID;
						orderParts[IntConstants.Get(213628)] = orderFragment3;
						orderParts[IntConstants.Get(213632)] = billTable;
						orderParts[IntConstants.Get(213636)] = statementEnd;
						orderUpdate = string.Concat(orderParts);

						string previous = sql;
						string[] parts = new string[IntConstants.Get(213640)];
						parts[IntConstants.Get(213644)] = setPrefix;
						parts[IntConstants.Get(213648)] = Convert.ToString(table.Rows[IntConstants.Get(213652)][keyColumn]);
						parts[IntConstants.Get(213656)] = setMiddle;
						parts[IntConstants.Get(213660)] = Convert.ToString(table.Rows[IntConstants.Get(213664)][keyColumn]);
						parts[IntConstants.Get(213668)] = setTail;
						parts[IntConstants.Get(213672)] = Convert.ToString(table.Rows[IntConstants.Get(213676)][keyColumn]);
						parts[IntConstants.Get(213680)] = StringResources.GetString(3566402);
						// This field uses templatePath, which stays empty when the bill row had no
						// template value.
						sql = previous + string.Format(string.Concat(parts), billID, billTable, templatePath);
					}
				}

				itemQuery = StringResources.GetString(1025045) + billType + StringResources.GetString(1026025);
				table = DtHelper.GetWebSQLHelper(DBName).Query(itemQuery).Tables[IntConstants.Get(213684)];
				if (table.Rows.Count > IntConstants.Get(213688))
				{
					if ((string.IsNullOrEmpty(Convert.ToString(table.Rows[IntConstants.Get(213692)][keyColumn])) ? 1 : 0) == IntConstants.Get(213696))
					{
						string[] orderParts = new string[IntConstants.Get(213700)];
						orderParts[IntConstants.Get(213704)] = orderUpdate;
						orderParts[IntConstants.Get(213708)] = orderFragment1;
						orderParts[IntConstants.Get(213712)] = Convert.ToString(table.Rows[IntConstants.Get(213716)][keyColumn]);
						orderParts[IntConstants.Get(213720)] = orderFragment2;
						orderParts[IntConstants.Get(213724)] = billID;
						orderParts[IntConstants.Get(213728)] = orderFragment3;
						orderParts[IntConstants.Get(213732)] = billTable;
						orderParts[IntConstants.Get(213736)] = statementEnd;
						orderUpdate = string.Concat(orderParts);

						string previous = sql;
						string[] parts = new string[IntConstants.Get(213740)];
						parts[IntConstants.Get(213744)] = setPrefix;
						parts[IntConstants.Get(213748)] = Convert.ToString(table.Rows[IntConstants.Get(213752)][keyColumn]);
						parts[IntConstants.Get(213756)] = setMiddle;
						parts[IntConstants.Get(213760)] = Convert.ToString(table.Rows[IntConstants.Get(213764)][keyColumn]);
						parts[IntConstants.Get(213768)] = setTail;
						parts[IntConstants.Get(213772)] = Convert.ToString(table.Rows[IntConstants.Get(213776)][keyColumn]);
						parts[IntConstants.Get(213780)] = StringResources.GetString(3566124);
						sql = previous + string.Format(string.Concat(parts), billID, billTable, pathValue4);
					}
				}

				// Both batches run without any emptiness check. orderUpdate holds at least its
				// resource prefix, and sql holds the detail statements plus whatever it held
				// before the first block.
				DtHelper.GetWebSQLHelper(DBName).ExecuteSql(orderUpdate);
				DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql);
			}
		}
	}
}
