using System.Data;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
public abstract partial class BasePhoneInterface
{
public DataTable GetBaiFangLv(string DbName, string eid, string bdate, string edate)
{
StringBuilder stringBuilder;
string sql = StringResources.GetString(5511663);
string checkResult = Sentinel0603.GetValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sql, IntConstants.Get(270908));
string text;
DataTable firstTable;
DataTable secondTable;
if (StringEqualityChecker.Matches(checkResult, StringResources.GetString(22588)))
{
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511772));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
}
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511817));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(692861));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511868));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511923));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(878071));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511982));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512065));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
sql = StringResources.GetString(5512122);
checkResult = Sentinel0603.GetValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sql, IntConstants.Get(270924));
if (StringEqualityChecker.Matches(checkResult, StringResources.GetString(22588)))
{
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512231));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
}
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512276));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(692861));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511868));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5511923));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(878071));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512327));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512065));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
text = "";
if (SingletonHolder0595.AreEqual(Holder048.TrimText(eid), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5512410), preHandle(eid), StringResources.GetString(28787));
}
if (SingletonHolder0595.AreEqual(Holder048.TrimText(InstanceHolder0247.Format(bdate)), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5512445), preHandle(InstanceHolder0247.Format(bdate)), StringResources.GetString(28787));
}
if (SingletonHolder0595.AreEqual(Holder048.TrimText(InstanceHolder0247.Format(edate)), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5512482), preHandle(InstanceHolder0247.Format(edate)), StringResources.GetString(28787));
}
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, SingletonHolder0746.Join(StringResources.GetString(5512517), text));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512817));
firstTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder)), IntConstants.Get(270940)));
if (QuiverToken.CountRows(SingletonHolder130.Count2(firstTable)) > IntConstants.Get(270944))
{
for (int index = IntConstants.Get(270948); index < QuiverToken.CountRows(SingletonHolder130.Count2(firstTable)); index += IntConstants.Get(270992))
{
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5512906));
string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(270952));
parts[IntConstants.Get(270956)] = StringResources.GetString(5513029);
parts[IntConstants.Get(270960)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(firstTable), index), StringResources.GetString(5513048))));
parts[IntConstants.Get(270964)] = StringResources.GetString(64599);
parts[IntConstants.Get(270968)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(firstTable), index), StringResources.GetString(5513063))));
parts[IntConstants.Get(270972)] = StringResources.GetString(64599);
parts[IntConstants.Get(270976)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(firstTable), index), StringResources.GetString(5513082))));
parts[IntConstants.Get(270980)] = StringResources.GetString(64599);
parts[IntConstants.Get(270984)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(firstTable), index), StringResources.GetString(5513099))));
parts[IntConstants.Get(270988)] = StringResources.GetString(64606);
SentinelHolder109.Append(stringBuilder, SelfHolder034.Build(parts));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
}
}
text = "";
if (SingletonHolder0595.AreEqual(Holder048.TrimText(eid), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5513118), preHandle(eid), StringResources.GetString(28787));
}
if (SingletonHolder0595.AreEqual(Holder048.TrimText(InstanceHolder0247.Format(bdate)), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5513159), preHandle(InstanceHolder0247.Format(bdate)), StringResources.GetString(28787));
}
if (SingletonHolder0595.AreEqual(Holder048.TrimText(InstanceHolder0247.Format(edate)), ""))
{
text = SingletonHolder0655.Replace(text, StringResources.GetString(5513220), preHandle(InstanceHolder0247.Format(edate)), StringResources.GetString(28787));
}
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5513281));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5513677));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5513748));
SentinelHolder109.Append(stringBuilder, SingletonHolder0746.Join(StringResources.GetString(5513861), text));
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5513968));
secondTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder)), IntConstants.Get(270996)));
if (QuiverToken.CountRows(SingletonHolder130.Count2(secondTable)) > IntConstants.Get(271000))
{
for (int index = IntConstants.Get(271004); index < QuiverToken.CountRows(SingletonHolder130.Count2(secondTable)); index += IntConstants.Get(271048))
{
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5514079));
string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(271008));
parts[IntConstants.Get(271012)] = StringResources.GetString(5513029);
parts[IntConstants.Get(271016)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(secondTable), index), StringResources.GetString(5513048))));
parts[IntConstants.Get(271020)] = StringResources.GetString(64599);
parts[IntConstants.Get(271024)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(secondTable), index), StringResources.GetString(5513063))));
parts[IntConstants.Get(271028)] = StringResources.GetString(64599);
parts[IntConstants.Get(271032)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(secondTable), index), StringResources.GetString(5513082))));
parts[IntConstants.Get(271036)] = StringResources.GetString(64599);
parts[IntConstants.Get(271040)] = preHandle(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(secondTable), index), StringResources.GetString(5514202))));
parts[IntConstants.Get(271044)] = StringResources.GetString(64606);
SentinelHolder109.Append(stringBuilder, SelfHolder034.Build(parts));
InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder));
}
}
stringBuilder = SingletonHolder1144.Create();
SentinelHolder109.Append(stringBuilder, StringResources.GetString(5514221));
return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(stringBuilder)), IntConstants.Get(271052)));
}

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
