/*
 * Builds two statistics reports with the same steps: optional btypeid and etypeid filters, a date
 * range that defaults from GetDefaultDateRange, an optional quantity filter and a limit fragment.
 * All of these go to GetStatSql with seven resource parts, and the result is then extended with a
 * closing clause. back.BillDate selects the helper for every lookup and for the final Query.
 */
using Newtonsoft.Json;

using System;


using System.Data;

using System.Text;

namespace DBUtility.PhoneInterface

{
/// <summary>

/// 接口实现类

/// </summary>

public partial class IxreDex_12_0 : BasePhoneInterface

{

#region 获取按日统计客户报表

/// <summary>

    /// 获取按日统计客户报表

    /// </summary>

    /// <param name="back"></param><returns></returns>

    public override DataTable GetDaySaleBTypeList(Model.JsonClass.GetDaySaleBTypeList back)

{

// strMat1 collects the etypeid, date and quantity conditions. strMat2 starts with 1=1 so that each
// later condition can begin with "and".
string strMat1 = Holders.StringResources.GetString(5119682);

string strMat2 = " 1=1 ";

// A filter is added only when RevIsNotNull returns "1" for its value.
if (this.RevIsNotNull(back.BTypeId) == "1")

{

strMat2 = strMat2 + " and btypeid='" + EscapeSql(back.BTypeId) + "' ";

}

if (this.RevIsNotNull(back.ETypeId) == "1")

{

strMat1 = strMat1 + " and etypeid='" + EscapeSql(back.ETypeId) + "' ";

}

// The computed range is written back into back.DateRange, so the caller's object carries it after
// the call.
if (string.IsNullOrEmpty(back.DateRange))

{

string strRange = this.GetDefaultDateRange(back.BillDate, back.UserId);

back.DateRange = strRange;

}

strMat1 = strMat1 + Holders.StringResources.GetString(5119755) + EscapeSql(back.DateRange) + "' ";

string strPart1 = Holders.StringResources.GetString(8692077);

string strPart2 = Holders.StringResources.GetString(8692235);

string strPart3 = Holders.StringResources.GetString(8692387);

string strPart4 = Holders.StringResources.GetString(8692464);

string strPart5 = Holders.StringResources.GetString(8692543);

string strPart6 = Holders.StringResources.GetString(8692632);

string strPart7 = Holders.StringResources.GetString(8692709);

string TQty = this.GetBTypeIsVIPDaySPQty(back.BillDate);

// The quantity condition is added only when RevIsNotNull accepts the value from
// GetBTypeIsVIPDaySPQty.
if (this.RevIsNotNull(TQty) == "1")

{

strMat1 = strMat1 + Holders.StringResources.GetString(5093920) + TQty + Holders.StringResources.GetString(23163);

}

var sl_total = "";

var ret = "";

sl_total = this.GetBTypeIsVIPDaySaleList(back.BillDate, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(8692951), back.UserId);

ret = sl_total;

string strSql = this.GetStatSql(Holders.StringResources.GetString(816484), back.BillDate, strMat1, strMat2, strPart1, strPart2, strPart3, strPart4, strPart5, strPart6, strPart7);

// string.Format with no arguments collapses doubled braces and throws FormatException on any {n}
// item. The limit fragment and the resource text therefore must not contain single braces.
strSql = strSql + string.Format(Holders.StringResources.GetString(8692970) + ret + Holders.StringResources.GetString(8696452));

return Holders.DtHelper.GetWebSQLHelper(back.BillDate).Query(Holders.ObjectTextFormatter.Format(strSql)).Tables[Holders.IntConstants.Get(331172)];

}

#endregion

#region 获取按日统计客户业务员业绩统计报表

/// <summary>
/// Differs from the report above in parts 1, 2 and 7, in the key passed to GetStatSql and in the
/// limit table resources. Its closing clause also repeats the escaped date range.
/// </summary>
public override DataTable GetDaySaleUserData(Model.JsonClass.GetDaySaleBTypeList back)

{

string strMat1 = Holders.StringResources.GetString(5119682);

string strMat2 = " 1=1 ";

if (this.RevIsNotNull(back.BTypeId) == "1")

{

strMat2 = strMat2 + " and btypeid='" + EscapeSql(back.BTypeId) + "' ";

}

if (this.RevIsNotNull(back.ETypeId) == "1")

{

strMat1 = strMat1 + " and etypeid='" + EscapeSql(back.ETypeId) + "' ";

}

if (string.IsNullOrEmpty(back.DateRange))

{

string strRange = this.GetDefaultDateRange(back.BillDate, back.UserId);

back.DateRange = strRange;

}

strMat1 = strMat1 + Holders.StringResources.GetString(5119755) + EscapeSql(back.DateRange) + "' ";

string strPart1 = Holders.StringResources.GetString(8699952);

string strPart2 = Holders.StringResources.GetString(8700176);

string strPart3 = Holders.StringResources.GetString(8692387);

string strPart4 = Holders.StringResources.GetString(8692464);

string strPart5 = Holders.StringResources.GetString(8692543);

string strPart6 = Holders.StringResources.GetString(8692632);

string strPart7 = Holders.StringResources.GetString(8700400);

string TQty = this.GetBTypeIsVIPDaySPQty(back.BillDate);

if (this.RevIsNotNull(TQty) == "1")

{

strMat1 = strMat1 + Holders.StringResources.GetString(5093920) + TQty + Holders.StringResources.GetString(23163);

}

var sl_total = "";

var ret = "";

sl_total = this.GetBTypeIsVIPDaySaleList(back.BillDate, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(8218539), back.UserId);

ret = sl_total;

string strSql = this.GetStatSql(Holders.StringResources.GetString(359889), back.BillDate, strMat1, strMat2, strPart1, strPart2, strPart3, strPart4, strPart5, strPart6, strPart7);

strSql = strSql + string.Format(Holders.StringResources.GetString(8700708) + ret + Holders.StringResources.GetString(8704076) + EscapeSql(back.DateRange) + Holders.StringResources.GetString(8704187));

 return Holders.DtHelper.GetWebSQLHelper(back.BillDate).Query(Holders.ObjectTextFormatter.Format(strSql)).Tables[Holders.IntConstants.Get(331172)];

}

#endregion

/// <summary>
/// Doubles each single quote for use inside a quoted SQL literal and returns null for null; for
/// example, it's becomes it''s.
/// </summary>
private static string EscapeSql(string value)

{

return value == null ? null : value.Replace("'", "''");

}

}

}
