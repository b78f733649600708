/*
 * Builds a visit-rate report by running a fixed series of SQL statements against one database
 * through DtHelper.GetWebSQLHelper. Two check-then-prepare steps run first. Two source tables are
 * then read with filters built from the employee and date values, and each of their rows is
 * written back with its own statement. The result of one closing query is returned. All SQL text
 * comes from StringResources, and caller values and row values pass through preHandle before they
 * are inlined.
 */
using System.Data;
using System.Text;
using Holders;
using System;

namespace DBUtility.PhoneInterface
{
public abstract partial class BasePhoneInterface
{
public DataTable GetBaiFangLv(string DbName, string eid, string bdate, string edate)
{
StringBuilder stringBuilder;
string sql = StringResources.GetString(5511663);
// This single-string check decides whether the next statement runs. Only a result equal to the
// marker text triggers it.
string checkResult = DtHelper.GetWebSQLHelper(DbName).GetSingleString(sql, IntConstants.Get(270908));
string text;
DataTable firstTable;
DataTable secondTable;
if (checkResult == StringResources.GetString(22588))
{
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5511772));
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
}
// This statement and the one built after the second check share five middle fragments and differ
// only in their first and sixth parts.
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5511817));
stringBuilder.Append(StringResources.GetString(692861));
stringBuilder.Append(StringResources.GetString(5511868));
stringBuilder.Append(StringResources.GetString(5511923));
stringBuilder.Append(StringResources.GetString(878071));
stringBuilder.Append(StringResources.GetString(5511982));
stringBuilder.Append(StringResources.GetString(5512065));
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
sql = StringResources.GetString(5512122);
checkResult = DtHelper.GetWebSQLHelper(DbName).GetSingleString(sql, IntConstants.Get(270924));
if (checkResult == StringResources.GetString(22588))
{
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5512231));
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
}
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5512276));
stringBuilder.Append(StringResources.GetString(692861));
stringBuilder.Append(StringResources.GetString(5511868));
stringBuilder.Append(StringResources.GetString(5511923));
stringBuilder.Append(StringResources.GetString(878071));
stringBuilder.Append(StringResources.GetString(5512327));
stringBuilder.Append(StringResources.GetString(5512065));
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
text = "";
// Each filter fragment is appended only when the trimmed value is blank. bdate and edate go
// through ObjectTextFormatter.Format both for the test and before escaping.
if (eid.Trim() == "")
{
text = text + StringResources.GetString(5512410) + preHandle(eid) + StringResources.GetString(28787);
}
if (ObjectTextFormatter.Format(bdate).Trim() == "")
{
text = text + StringResources.GetString(5512445) + preHandle(ObjectTextFormatter.Format(bdate)) + StringResources.GetString(28787);
}
if (ObjectTextFormatter.Format(edate).Trim() == "")
{
text = text + StringResources.GetString(5512482) + preHandle(ObjectTextFormatter.Format(edate)) + StringResources.GetString(28787);
}
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5512517) + text);
stringBuilder.Append(StringResources.GetString(5512817));
// Each row of this first source table drives one write statement.
firstTable = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(stringBuilder)).Tables[IntConstants.Get(270940)];
if (firstTable.Rows.Count > IntConstants.Get(270944))
{
// The loop start, the step and the row-count threshold above all come from stored constants.
for (int index = IntConstants.Get(270948); index < firstTable.Rows.Count; index += IntConstants.Get(270992))
{
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5512906));
// The slots hold an opening fragment, then four escaped column values joined by a shared
// separator, then a closing fragment. preHandle doubles any quotes inside the values.
string[] parts = new string[IntConstants.Get(270952)];
parts[IntConstants.Get(270956)] = StringResources.GetString(5513029);
parts[IntConstants.Get(270960)] = preHandle(Convert.ToString(firstTable.Rows[index][StringResources.GetString(5513048)]));
parts[IntConstants.Get(270964)] = StringResources.GetString(64599);
parts[IntConstants.Get(270968)] = preHandle(Convert.ToString(firstTable.Rows[index][StringResources.GetString(5513063)]));
parts[IntConstants.Get(270972)] = StringResources.GetString(64599);
parts[IntConstants.Get(270976)] = preHandle(Convert.ToString(firstTable.Rows[index][StringResources.GetString(5513082)]));
parts[IntConstants.Get(270980)] = StringResources.GetString(64599);
parts[IntConstants.Get(270984)] = preHandle(Convert.ToString(firstTable.Rows[index][StringResources.GetString(5513099)]));
parts[IntConstants.Get(270988)] = StringResources.GetString(64606);
stringBuilder.Append(string.Concat(parts));
// Each row is sent as its own ExecuteSql call, so there is one round trip per row visited.
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
}
}
// text is reset so the first query's filters do not carry over. It is rebuilt with different
// fragments for the second query.
text = "";
if (eid.Trim() == "")
{
text = text + StringResources.GetString(5513118) + preHandle(eid) + StringResources.GetString(28787);
}
if (ObjectTextFormatter.Format(bdate).Trim() == "")
{
text = text + StringResources.GetString(5513159) + preHandle(ObjectTextFormatter.Format(bdate)) + StringResources.GetString(28787);
}
if (ObjectTextFormatter.Format(edate).Trim() == "")
{
text = text + StringResources.GetString(5513220) + preHandle(ObjectTextFormatter.Format(edate)) + StringResources.GetString(28787);
}
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5513281));
stringBuilder.Append(StringResources.GetString(5513677));
stringBuilder.Append(StringResources.GetString(5513748));
stringBuilder.Append(StringResources.GetString(5513861) + text);
stringBuilder.Append(StringResources.GetString(5513968));
// The second table goes through the same per-row write, but its fourth value comes from a
// different column.
secondTable = DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(stringBuilder)).Tables[IntConstants.Get(270996)];
if (secondTable.Rows.Count > IntConstants.Get(271000))
{
for (int index = IntConstants.Get(271004); index < secondTable.Rows.Count; index += IntConstants.Get(271048))
{
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5514079));
string[] parts = new string[IntConstants.Get(271008)];
parts[IntConstants.Get(271012)] = StringResources.GetString(5513029);
parts[IntConstants.Get(271016)] = preHandle(Convert.ToString(secondTable.Rows[index][StringResources.GetString(5513048)]));
parts[IntConstants.Get(271020)] = StringResources.GetString(64599);
parts[IntConstants.Get(271024)] = preHandle(Convert.ToString(secondTable.Rows[index][StringResources.GetString(5513063)]));
parts[IntConstants.Get(271028)] = StringResources.GetString(64599);
parts[IntConstants.Get(271032)] = preHandle(Convert.ToString(secondTable.Rows[index][StringResources.GetString(5513082)]));
parts[IntConstants.Get(271036)] = StringResources.GetString(64599);
parts[IntConstants.Get(271040)] = preHandle(Convert.ToString(secondTable.Rows[index][StringResources.GetString(5514202)]));
parts[IntConstants.Get(271044)] = StringResources.GetString(64606);
stringBuilder.Append(string.Concat(parts));
DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder));
}
}
stringBuilder = new StringBuilder();
stringBuilder.Append(StringResources.GetString(5514221));
// Only this final query's table is returned; the earlier steps give nothing back to the caller.
return DtHelper.GetWebSQLHelper(DbName).Query(Convert.ToString(stringBuilder)).Tables[IntConstants.Get(271052)];
}

/// <summary>
/// Uses the same quote doubling as SqlText: null stays null, and otherwise every ' becomes ''.
/// </summary>
private string preHandle(string str)
{
if (str == null)
{
return str;
}
return str.Replace("'", "''");
}
}
}
