/*
 * Three report queries plus a quote-escaping helper. Each method assembles SQL from fixed
 * fragments, per-user limit fragments from GetLimitTable, keyword clauses from GetMoreLikes and
 * escaped request values, then runs it through the web SQL helper for the named database.
 * GetSaleDetaillxReport also copies two summary values into the caller's list. GetBillLookFujin
 * returns rows for one bill number. GetBTypeAPTotalReport first normalizes the requested period,
 * then fills a multi-part template through string.Format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using log4net;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Assembles three pieces: whereSqlone holds the user's limit conditions, whereSqlsign
        /// holds the date range and optional brand, stype, ptype and product-code filters, and
        /// whereSqlsignone holds the combined query for m.flag. These, with a bill-type fragment,
        /// fill one format template.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string strSql = string.Empty;
            string whereSqlone = string.Empty;
            string whereSqlsign = string.Empty;
            string whereSqlsignone = string.Empty;
            DataSet ds = new DataSet();
            whereSqlone = whereSqlone + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            whereSqlone = whereSqlone + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            string[] saleorderarray = new string[IntConstants.Get(253132)];
            saleorderarray[IntConstants.Get(253136)] = whereSqlsign;
            saleorderarray[IntConstants.Get(253140)] = StringResources.GetString(4550199);
            // Both dates pass through EscapeSqlText, so a quote inside a date stays within the SQL
            // literal.
            saleorderarray[IntConstants.Get(253144)] = EscapeSqlText(m.startDate);
            saleorderarray[IntConstants.Get(253148)] = StringResources.GetString(4455930);
            saleorderarray[IntConstants.Get(253152)] = EscapeSqlText(m.endDate);
            saleorderarray[IntConstants.Get(253156)] = StringResources.GetString(28787);
            whereSqlsign = string.Concat(saleorderarray);
            whereSqlsignone = whereSqlsignone + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4556224), m.flag);
            whereSqlsign = whereSqlsign + this.GetMoreLikes(StringResources.GetString(4550265), m.brand);
            // Each optional filter compares the field's emptiness (1 or 0) with a configured
            // constant. On a match it appends the escaped value between a fixed prefix and a
            // common suffix.
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(253160))
            {
                whereSqlsign = whereSqlsign + StringResources.GetString(4550290) + EscapeSqlText(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(253164))
            {
                whereSqlsign = whereSqlsign + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(253168))
            {
                whereSqlsign = whereSqlsign + StringResources.GetString(4292714) + EscapeSqlText(m.prcode) + StringResources.GetString(396578);
            }
            string sqlFormat = StringResources.GetString(4556245);
            // Slots are filled in the order whereSqlone, bill-type fragment, whereSqlsignone,
            // whereSqlsign, and string.Format places them by index.
            object[] sqlArgs = new object[IntConstants.Get(253172)];
            sqlArgs[IntConstants.Get(253176)] = whereSqlone;
            sqlArgs[IntConstants.Get(253180)] = this.GetBillType(StringResources.GetString(25260), StringResources.GetString(4560341));
            sqlArgs[IntConstants.Get(253184)] = whereSqlsignone;
            sqlArgs[IntConstants.Get(253188)] = whereSqlsign;
            strSql = string.Format(sqlFormat, sqlArgs);
            ds = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(strSql));
            // The two summary values are written into existing slots of the caller's list, so the
            // list must already be long enough and the selected table must have a row; otherwise
            // the indexers throw.
            list[IntConstants.Get(253192)] = Convert.ToString(ds.Tables[IntConstants.Get(253196)].Rows[IntConstants.Get(253200)][StringResources.GetString(4556194)]);
            list[IntConstants.Get(253204)] = Convert.ToString(ds.Tables[IntConstants.Get(253208)].Rows[IntConstants.Get(253212)][StringResources.GetString(4556207)]);
            return ds.Tables[IntConstants.Get(253216)];
        }

        /// <summary>
        /// The escaped bill number sits between two fixed fragments, and the rows are filled into a
        /// new table.
        /// </summary>
        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            string strSqlBillLook = StringResources.GetString(4560368) + EscapeSqlText(BillNumberID) + StringResources.GetString(4560806);
            DataTable table = new DataTable();
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName),
                ObjectTextFormatter.Format(strSqlBillLook), table);
        }

        /// <summary>
        /// The model is changed in place (OABegin, OAEnd, OrderStatus) while the query is prepared.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(Model.JsonClass.GetBTypeAPTotalReportRootObject model)
        {
            string whereSqlcheckout = string.Empty;
            string whereSqlSettlement = string.Empty;
            string whereSqlSettlementPay = "";
            string strSql = StringResources.GetString(1393674);
            string whereSqlCheckagitation = string.Empty;
            string whereSqlStartEndTime = string.Empty;
            // When OABegin equals a fixed marker, both bounds become fixed text. Otherwise OABegin
            // gets a fixed prefix, and the original OAEnd only selects one of two fixed end
            // fragments; its own text is dropped.
            if (model.OABegin == StringResources.GetString(4560865))
            {
                model.OABegin = StringResources.GetString(4560880);
                model.OAEnd = StringResources.GetString(35630);
            }
            else{
                model.OABegin = StringResources.GetString(4560903) + model.OABegin;
                if (model.OAEnd == StringResources.GetString(22585))
                {
                    model.OAEnd = StringResources.GetString(4560912);
                }
                else
                {
                    model.OAEnd = StringResources.GetString(4560923);
                }
            }
            // querytype takes a second constant when the normalized OABegin is not blank; the
            // UpstreamID branch can override it again.
            int querytype = IntConstants.Get(253220);
            if (model.OABegin.Trim() == "")
            {
                model.OrderStatus = StringResources.GetString(151408);
            }
            else
            {
                querytype = IntConstants.Get(253224);
            }
            strSql = strSql + this.GetMoreLikes(StringResources.GetString(4440821), model.KeyWord);
            string filterSql = StringResources.GetString(4560932);
            // Only an exact empty string matches, not null. This branch replaces filterSql, which
            // the template uses twice, and puts the escaped UpstreamID at three places in
            // whereSqlStartEndTime.
            if (model.UpstreamID == "")
            {
                model.OrderStatus = StringResources.GetString(139251);
                string[] accountUnitSqlarray = new string[IntConstants.Get(253228)];
                accountUnitSqlarray[IntConstants.Get(253232)] = StringResources.GetString(4561015);
                accountUnitSqlarray[IntConstants.Get(253236)] = EscapeSqlText(model.UpstreamID);
                accountUnitSqlarray[IntConstants.Get(253240)] = StringResources.GetString(4561064);
                accountUnitSqlarray[IntConstants.Get(253244)] = EscapeSqlText(model.UpstreamID);
                accountUnitSqlarray[IntConstants.Get(253248)] = StringResources.GetString(4561113);
                accountUnitSqlarray[IntConstants.Get(253252)] = EscapeSqlText(model.UpstreamID);
                accountUnitSqlarray[IntConstants.Get(253256)] = StringResources.GetString(4561158);
                whereSqlStartEndTime = string.Concat(accountUnitSqlarray);
                filterSql = StringResources.GetString(4561215);
                querytype = IntConstants.Get(253260);
            }
            // At most one type condition is added; any other Type leaves whereSqlCheckagitation
            // empty.
            if (model.Type == StringResources.GetString(22588))
            {
                whereSqlCheckagitation = whereSqlCheckagitation + StringResources.GetString(4561234);
            }
            else if (model.Type == StringResources.GetString(114708))
            {
                whereSqlCheckagitation = whereSqlCheckagitation + StringResources.GetString(4561273);
            }
            else if (model.Type == StringResources.GetString(114722))
            {
                whereSqlCheckagitation = whereSqlCheckagitation + StringResources.GetString(4561312);
            }
            whereSqlcheckout = whereSqlcheckout + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(4561387), model.UserID);
            whereSqlSettlement = whereSqlSettlement + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(4561404), model.UserID);
            whereSqlSettlementPay = whereSqlSettlementPay + this.GetLimitTable(model.DBName, StringResources.GetString(4292367), StringResources.GetString(4561451), model.UserID);
            // The parts are concatenated into the format template itself, so the limit fragments,
            // filterSql, whereSqlStartEndTime and escaped bounds become template text.
            // string.Format then fills placeholders with OABegin, querytype, the keyword clause
            // and the type clause.
            string[] sqlParts = new string[IntConstants.Get(253264)];
            sqlParts[IntConstants.Get(253268)] = StringResources.GetString(4561472);
            sqlParts[IntConstants.Get(253272)] = filterSql;
            sqlParts[IntConstants.Get(253276)] = StringResources.GetString(4562968);
            sqlParts[IntConstants.Get(253280)] = whereSqlSettlement;
            sqlParts[IntConstants.Get(253284)] = StringResources.GetString(4564072);
            sqlParts[IntConstants.Get(253288)] = filterSql;
            sqlParts[IntConstants.Get(253292)] = StringResources.GetString(4564358);
            sqlParts[IntConstants.Get(253296)] = whereSqlSettlementPay;
            sqlParts[IntConstants.Get(253300)] = StringResources.GetString(4564672);
            sqlParts[IntConstants.Get(253304)] = whereSqlcheckout;
            sqlParts[IntConstants.Get(253308)] = StringResources.GetString(4565134);
            sqlParts[IntConstants.Get(253312)] = whereSqlStartEndTime;
            sqlParts[IntConstants.Get(253316)] = StringResources.GetString(4565356);
            sqlParts[IntConstants.Get(253320)] = EscapeSqlText(model.OABegin);
            sqlParts[IntConstants.Get(253324)] = EscapeSqlText(model.OAEnd);
            string sqlFormat = string.Concat(sqlParts);
            object[] sqlArgs = new object[IntConstants.Get(253328)];
            sqlArgs[IntConstants.Get(253332)] = model.OABegin;
            sqlArgs[IntConstants.Get(253336)] = querytype;
            sqlArgs[IntConstants.Get(253340)] = strSql;
            sqlArgs[IntConstants.Get(253344)] = whereSqlCheckagitation;
            string querySql = string.Format(sqlFormat, sqlArgs);
            DataTable dt = DtHelper.GetWebSQLHelper(model.DBName).Query(querySql).Tables[IntConstants.Get(253348)];
            return dt;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, it's becomes it''s. Null is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
