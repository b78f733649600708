/*
 * Serves two procurement statistics queries and one single-value lookup. Both stat methods first
 * collect five GetLimitTable fragments for back.useID and join them in slot order. They then build
 * a template from resource texts interleaved with a numeric filter flag and those fragments,
 * format it with request values, and return one table from DtHelper.GetWebSQLHelper for the same
 * user. The goods query also has a keyword mode: a non-empty Where replaces the field filters.
 * GetTimes returns a single string from one query, substituting resource text when its length
 * equals a constant.
 */
#region

using System;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;

#endregion

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            string Orgid = "";
            string qryParmsCondition = string.Empty;
            string defAppstatSql1 = string.Empty;
            string defAppstatSql2 = string.Empty;
            string defAppstatSql3 = string.Empty;
            string allData = string.Empty;
            string extraConditions = string.Empty;
            // These four start from goodsid, Where, goodsID and RowID. goodsid and goodsID are
            // different members, because C# names are case-sensitive.
            string taxNo = back.goodsid;
            string belongNo = back.Where;
            string dateTo = back.goodsID;
            string dateFrom = back.RowID;
            string burderAt = string.Empty;
            qryParmsCondition = this.GetLimitTable(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
            defAppstatSql1 = this.GetLimitTable(back.useID, StringResources.GetString(4292325), StringResources.GetString(4569986), back.PUT);
            defAppstatSql2 = this.GetLimitTable(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            defAppstatSql3 = this.GetLimitTable(back.useID, StringResources.GetString(4292367), StringResources.GetString(4570032), back.PUT);
            Orgid = this.GetLimitTable(back.useID, StringResources.GetString(4292291), StringResources.GetString(4570051), back.PUT);
            string[] qryparms = new string[IntConstants.Get(253532)];
            qryparms[IntConstants.Get(253536)] = qryParmsCondition;
            qryparms[IntConstants.Get(253540)] = defAppstatSql1;
            qryparms[IntConstants.Get(253544)] = defAppstatSql2;
            qryparms[IntConstants.Get(253548)] = defAppstatSql3;
            qryparms[IntConstants.Get(253552)] = Orgid;
            allData = string.Concat(qryparms);
            int filterFlag = IntConstants.Get(253556);
            if (back.goodsid.Trim() == "")
            {
                taxNo = StringResources.GetString(151408);
            }
            else
            {
                filterFlag = IntConstants.Get(253560);
            }
            string groupSql = string.Empty;
            // groupSql stays empty unless yuecaigou equals the constant, and it reaches the query
            // through the format arguments.
            if (back.yuecaigou == IntConstants.Get(253564))
            {
                groupSql = StringResources.GetString(4577220);
            }
            extraConditions = extraConditions + this.GetMoreLikes(StringResources.GetString(4577291), back.goodsFullName);
            extraConditions = extraConditions + this.GetMoreLikes(StringResources.GetString(4577310), back.gysqc);
            string filterSql = StringResources.GetString(4577329) + filterFlag.ToString() + StringResources.GetString(23163);
            // Keyword mode: Where is inserted four times between resource pieces to build
            // burderAt. belongNo, dateTo, dateFrom and taxNo all get the same resource text, and
            // filterSql is replaced. The keyword search therefore overrides both the goods flag
            // and the field filters.
            if (!(back.Where == ""))
            {
                extraConditions = string.Empty;
                string[] keywordParts = new string[IntConstants.Get(253568)];
                keywordParts[IntConstants.Get(253572)] = StringResources.GetString(4471157);
                keywordParts[IntConstants.Get(253576)] = back.Where;
                keywordParts[IntConstants.Get(253580)] = StringResources.GetString(4471208);
                keywordParts[IntConstants.Get(253584)] = back.Where;
                keywordParts[IntConstants.Get(253588)] = StringResources.GetString(4471255);
                keywordParts[IntConstants.Get(253592)] = back.Where;
                keywordParts[IntConstants.Get(253596)] = StringResources.GetString(4577404);
                keywordParts[IntConstants.Get(253600)] = back.Where;
                keywordParts[IntConstants.Get(253604)] = StringResources.GetString(4577562);
                burderAt = string.Concat(keywordParts);
                belongNo = StringResources.GetString(139251);
                dateTo = StringResources.GetString(139251);
                dateFrom = StringResources.GetString(139251);
                taxNo = StringResources.GetString(139251);
                filterSql = StringResources.GetString(4577573);
            }
            string[] sqlParts = new string[IntConstants.Get(253608)];
            sqlParts[IntConstants.Get(253612)] = StringResources.GetString(4577592);
            sqlParts[IntConstants.Get(253616)] = filterSql;
            sqlParts[IntConstants.Get(253620)] = StringResources.GetString(4579096);
            sqlParts[IntConstants.Get(253624)] = allData;
            sqlParts[IntConstants.Get(253628)] = StringResources.GetString(4580628);
            sqlParts[IntConstants.Get(253632)] = extraConditions;
            sqlParts[IntConstants.Get(253636)] = StringResources.GetString(1120278);
            sqlParts[IntConstants.Get(253640)] = filterSql;
            sqlParts[IntConstants.Get(253644)] = StringResources.GetString(4581804);
            sqlParts[IntConstants.Get(253648)] = filterSql;
            sqlParts[IntConstants.Get(253652)] = StringResources.GetString(4581931);
            sqlParts[IntConstants.Get(253656)] = burderAt;
            sqlParts[IntConstants.Get(253660)] = StringResources.GetString(4582975);
            string sqlTemplate = string.Concat(sqlParts);
            // RowID is passed here directly and, outside keyword mode, again through dateFrom.
            object[] sqlArgs = new object[IntConstants.Get(253664)];
            sqlArgs[IntConstants.Get(253668)] = back.RowID;
            sqlArgs[IntConstants.Get(253672)] = back.YearTaDate;
            sqlArgs[IntConstants.Get(253676)] = belongNo;
            sqlArgs[IntConstants.Get(253680)] = dateTo;
            sqlArgs[IntConstants.Get(253684)] = dateFrom;
            sqlArgs[IntConstants.Get(253688)] = taxNo;
            sqlArgs[IntConstants.Get(253692)] = groupSql;
            string qrysql = string.Format(sqlTemplate, sqlArgs);
            // Only the table at the constant index is returned.
            return DtHelper.GetWebSQLHelper(back.useID).Query(qrysql).Tables[IntConstants.Get(253696)];
        }

        /// <summary>
        /// Follows the same steps as GetProcurementGoodsStat, but has no keyword mode. Here
        /// extraConditions and groupSql go in as format arguments rather than template text, so
        /// braces inside them are not parsed.
        /// </summary>
        public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
        {
            string Orgid = "";
            string qryParmsCondition = string.Empty;
            string defAppstatSql1 = string.Empty;
            string defAppstatSql2 = string.Empty;
            string defAppstatSql3 = string.Empty;
            string cnt = string.Empty;
            string extraConditions = string.Empty;
            qryParmsCondition = this.GetLimitTable(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
            // Only this fragment's second resource key differs from the goods query. The other
            // four calls match it.
            defAppstatSql1 = this.GetLimitTable(back.useID, StringResources.GetString(4292325), StringResources.GetString(4583119), back.PUT);
            defAppstatSql2 = this.GetLimitTable(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
            defAppstatSql3 = this.GetLimitTable(back.useID, StringResources.GetString(4292367), StringResources.GetString(4570032), back.PUT);
            Orgid = this.GetLimitTable(back.useID, StringResources.GetString(4292291), StringResources.GetString(4570051), back.PUT);
            string[] qryparms = new string[IntConstants.Get(253700)];
            qryparms[IntConstants.Get(253704)] = qryParmsCondition;
            qryparms[IntConstants.Get(253708)] = defAppstatSql1;
            qryparms[IntConstants.Get(253712)] = defAppstatSql2;
            qryparms[IntConstants.Get(253716)] = defAppstatSql3;
            qryparms[IntConstants.Get(253720)] = Orgid;
            cnt = string.Concat(qryparms);
            int filterFlag = IntConstants.Get(253724);
            if (back.goodsid.Trim() == "")
            {
                back.goodsid = StringResources.GetString(151408);
            }
            else
            {
                filterFlag = IntConstants.Get(253728);
            }
            string groupSql = string.Empty;
            if (back.yuecaigou == IntConstants.Get(253732))
            {
                groupSql = StringResources.GetString(4583138);
            }
            extraConditions = extraConditions + this.GetMoreLikes(StringResources.GetString(4577291), back.goodsFullName);
            extraConditions = extraConditions + this.GetMoreLikes(StringResources.GetString(4577310), back.gysqc);
            // The filter flag is written as text into three places in the template.
            string[] sqlParts = new string[IntConstants.Get(253736)];
            sqlParts[IntConstants.Get(253740)] = StringResources.GetString(4583173);
            sqlParts[IntConstants.Get(253744)] = filterFlag.ToString();
            sqlParts[IntConstants.Get(253748)] = StringResources.GetString(4584305);
            sqlParts[IntConstants.Get(253752)] = cnt;
            sqlParts[IntConstants.Get(253756)] = StringResources.GetString(4586113);
            sqlParts[IntConstants.Get(253760)] = filterFlag.ToString();
            sqlParts[IntConstants.Get(253764)] = StringResources.GetString(4587631);
            sqlParts[IntConstants.Get(253768)] = filterFlag.ToString();
            sqlParts[IntConstants.Get(253772)] = StringResources.GetString(4587857);
            string sqlTemplate = string.Concat(sqlParts);
            object[] sqlArgs = new object[IntConstants.Get(253776)];
            // begindate fills two argument slots, followed by enddate, goodsID, goodsFullName,
            // goodsid, the like-conditions and the group text.
            sqlArgs[IntConstants.Get(253780)] = back.begindate;
            sqlArgs[IntConstants.Get(253784)] = back.begindate;
            sqlArgs[IntConstants.Get(253788)] = back.enddate;
            sqlArgs[IntConstants.Get(253792)] = back.goodsID;
            sqlArgs[IntConstants.Get(253796)] = back.goodsFullName;
            sqlArgs[IntConstants.Get(253800)] = back.goodsid;
            sqlArgs[IntConstants.Get(253804)] = extraConditions;
            sqlArgs[IntConstants.Get(253808)] = groupSql;
            string qrysql = string.Format(sqlTemplate, sqlArgs);
            return DtHelper.GetWebSQLHelper(back.useID).Query(qrysql).Tables[IntConstants.Get(253812)];
        }

        public override string GetTimes(string DbName)
        {
            // The second argument and the length compared below are constants. When the length
            // matches, a resource text is returned instead of the query result.
            string aId = DtHelper.GetWebSQLHelper(DbName).GetSingleString(StringResources.GetString(4588807), IntConstants.Get(253896));
            if (aId.Length == IntConstants.Get(253900))
                return StringResources.GetString(28622);
            return aId;
        }
    }
}
