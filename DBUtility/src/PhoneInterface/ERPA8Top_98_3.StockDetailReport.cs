/*
 * Builds two reports as SQL text from resource strings and runs each on the database helper chosen
 * by the request's DbName. GetBillDateorPerson appends optional escaped conditions to a base
 * query, wraps the result in an outer statement and fills a DataTable through QueryTableFiller.
 * GetStockDetailReport binds the request to a fixed set of SqlParameters. It runs one query whose
 * single cell is returned through BeforeData, then runs the detail query with the same parameters.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBUtility;
using Model;
using Model.JsonClass;
using System.Drawing.Imaging;
using System.Dynamic;
using Holders;



namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            DataTable returnData = new DataTable();
            string sql = StringResources.GetString(1393674);

            // Each optional condition runs when the emptiness flag (1 for null or empty, 0
            // otherwise) equals the IntConstants value. The inserted value goes through
            // EscapeSqlValue and is closed by the same resource piece each time.
            if ((string.IsNullOrEmpty(UPback.LastDate) ? 1 : 0) == IntConstants.Get(252160))
            {
                sql = sql + StringResources.GetString(4465028) + EscapeSqlValue(UPback.LastDate) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.DataClass) ? 1 : 0) == IntConstants.Get(252164))
            {
                // DataClass is not inserted directly. Its bill-type name, looked up for this
                // DbName, is what goes into the SQL.
                string Customername = Billtype.GetBillTypeName(UPback.DbName, UPback.DataClass);
                sql = sql + StringResources.GetString(4465083) + EscapeSqlValue(Customername) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(UPback.EntryId) ? 1 : 0) == IntConstants.Get(252168))
            {
                sql = sql + StringResources.GetString(4465138) + EscapeSqlValue(UPback.EntryId) + StringResources.GetString(28787);
            }
            // TradeTypeLgn picks one of two tails. Any value other than the matching resource
            // string, including null, takes the second.
            if (UPback.TradeTypeLgn == StringResources.GetString(22588))
            {
                sql = sql + StringResources.GetString(4465173);
            }
            else
            {
                sql = sql + StringResources.GetString(4465315);
            }

            // The built conditions are passed as a format argument, so braces inside them are not
            // parsed; only the wrapper's placeholders are.
            string Main = string.Format(StringResources.GetString(4465541), sql);
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(UPback.DbName), ObjectTextFormatter.Format(Main), returnData);
        }


        public override System.Data.DataTable GetStockDetailReport(GetStockDetailReportRootObject m,ref string BeforeData)
        {
            string departanme = string.Empty;
            string beginBal = string.Empty;
            string balData = string.Empty;
            string DepALL = string.Empty;
            SqlParameter[] spc = new SqlParameter[IntConstants.Get(252600)];
            spc[IntConstants.Get(252604)] = new SqlParameter(StringResources.GetString(4492261), m.StartDate);
            spc[IntConstants.Get(252608)] = new SqlParameter(StringResources.GetString(4492282), m.EndDate);
            // Appending the suffix means these five values are never null, even when the request
            // field is null. PType is bound under two different parameter names.
            spc[IntConstants.Get(252612)] = new SqlParameter(StringResources.GetString(4492299), m.DepartmentID + StringResources.GetString(139251));
            spc[IntConstants.Get(252616)] = new SqlParameter(StringResources.GetString(4492316), m.PType + StringResources.GetString(139251));
            spc[IntConstants.Get(252620)] = new SqlParameter(StringResources.GetString(4492333), m.PType + StringResources.GetString(139251));
            spc[IntConstants.Get(252624)] = new SqlParameter(StringResources.GetString(4492350), m.CType + StringResources.GetString(139251));
            spc[IntConstants.Get(252628)] = new SqlParameter(StringResources.GetString(4492367), m.CargoWherepara + StringResources.GetString(139251));

            balData = balData + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(4492384), m.LoginID);

            // InvTypeList selects one of five tail fragments. An unmatched or null value takes the
            // last one.
            string orderTag = m.InvTypeList;
            if (orderTag == StringResources.GetString(22588))
            {
                beginBal = StringResources.GetString(4492409);
            }
            else if (orderTag == StringResources.GetString(114708))
            {
                beginBal = StringResources.GetString(4492450);
            }
            else if (orderTag == StringResources.GetString(114747))
            {
                beginBal = StringResources.GetString(4492481);
            }
            else if (orderTag == StringResources.GetString(24444))
            {
                beginBal = StringResources.GetString(4492532);
            }
            else
            {
                beginBal = StringResources.GetString(4492573);
            }

            DepALL = DepALL + this.GetMoreLikes(StringResources.GetString(4470004), m.DepartmentID);
            // The argument array holds only nulls, which string.Format renders as empty text. Any
            // placeholders in this template therefore come out blank.
            departanme = string.Format(StringResources.GetString(4492618), new object[IntConstants.Get(252632)]);

            // Reads one cell of the first query's result. Convert.ToString turns DBNull into an
            // empty string, and a result with too few rows throws when the row is indexed.
            BeforeData = Convert.ToString(DtHelper.GetWebSQLHelper(m.DbName).Query(departanme, spc).Tables[IntConstants.Get(252636)].Rows[IntConstants.Get(252640)][IntConstants.Get(252644)]);

            // beginBal is appended before formatting, so placeholders in either part receive the
            // limit fragment and the department filter.
            departanme = string.Format(StringResources.GetString(4495686) + beginBal, balData, DepALL);
            // The same spc array is passed to both queries, so both statements see identical dates
            // and filters.
            return DtHelper.GetWebSQLHelper(m.DbName).Query(departanme, spc).Tables[IntConstants.Get(252648)];
        }
    }
}
