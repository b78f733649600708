/*
 * Builds SQL text from resource-string templates, runs it against the database chosen by the
 * request's DbName, and returns the result as a DataTable. GetBTypeAPARTotal reads up to three
 * settings with separate queries, uses them to pick SQL fragments, and then fills a four-slot
 * template. BillBodyGetPTypeSerial and GetPTypeStockCargoQty each build a WHERE fragment from
 * whichever request fields are non-empty and splice it into one template. Request values pass
 * through EscapeSql or a Replace before they are inserted, while SumTotal and the formatted
 * current time go in as given.
 */
using System;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;
using System.Data.SQLite;
using Holders;
#region 
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// The sum expression depends on whether BillType is listed in a setting-selected list;
        /// when it is not, only the fallback sum and the beginDate filter reach the final template.
        /// </summary>
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            String sqlBase = string.Empty;
            String SumAmtStr = string.Empty;
            String sqlBilltDateRelation = string.Empty;
            String sqlAppendWhere = string.Empty;
            String start = string.Empty;
            String sqlBTypeCodeRelation = string.Empty;
            String end, sql1, sql;
            DataTable CommDt;
            String FnameOne, sqlCrossPeriodBqsk, sqlCrossPeriodBqcy;
            DateTime now = DateTime.Now;
            // The current time, formatted with a resource pattern, becomes the date bound in the
            // bill-date filter built below.
            end = now.ToString(StringResources.GetString(115449));
            sql1 = string.Empty;
            sql = string.Empty;
            CommDt = new DataTable();
            // Whether the beginDate filter is added depends on comparing its emptiness with a
            // looked-up constant; the value goes through a Replace that swaps one resource string
            // for another, the same string that later wraps BillType.
            if ((string.IsNullOrEmpty(m.beginDate) ? 1 : 0) == IntConstants.Get(310048))
            {
                sqlBTypeCodeRelation = sqlBTypeCodeRelation + StringResources.GetString(4965211) + m.beginDate.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
            }
            // FnameOne keeps its resource default unless BillType contains the given token and the
            // setting query returns more rows than the constant requires.
            FnameOne = StringResources.GetString(529218);
            if (m.BillType.Contains(StringResources.GetString(24413)))
            {
                sql = StringResources.GetString(4965248);
                CommDt = DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[0];
                if (CommDt.Rows.Count > IntConstants.Get(310052))
                    FnameOne = Convert.ToString(CommDt.Rows[IntConstants.Get(310056)][StringResources.GetString(382916)]);
            }
            // The setting value picks which of two resource lists becomes sql1; sql1 is used only
            // for the membership test on BillType.
            if (string.Equals(FnameOne, StringResources.GetString(153284)))
            {
                sql1 = StringResources.GetString(4965446);
            }
            else
            {
                sql1 = StringResources.GetString(4965555);
            }
            sqlCrossPeriodBqsk = string.Empty;
            // Two more settings are read the same way; each stays empty when its query returns too
            // few rows, and an empty value then takes the not-equal branches below.
            sql = StringResources.GetString(4965644);
            CommDt = DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[0];
            if (CommDt.Rows.Count > IntConstants.Get(310060))
                sqlCrossPeriodBqsk = Convert.ToString(CommDt.Rows[IntConstants.Get(310064)][StringResources.GetString(382916)]);
            sqlCrossPeriodBqcy = string.Empty;
            sql = StringResources.GetString(4965848);
            CommDt = DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[0];
            if (CommDt.Rows.Count > IntConstants.Get(310068))
                sqlCrossPeriodBqcy = Convert.ToString(CommDt.Rows[IntConstants.Get(310072)][StringResources.GetString(382916)]);
            // The two settings choose one of four fragments. sqlCrossPeriodBqcy is tested as a
            // setting value inside each branch before the assignment replaces it with SQL text, so
            // this order of test then overwrite must be kept.
            if (sqlCrossPeriodBqsk == StringResources.GetString(153284))
            {
                if (sqlCrossPeriodBqcy == StringResources.GetString(153284))
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966042);
                }
                else
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966396);
                }
            }
            else
            {
                if (sqlCrossPeriodBqcy == StringResources.GetString(153284))
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966708);
                }
                else
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4967016);
                }
            }
            // Wrapping BillType in the separator on both sides means only a whole list entry
            // matches, not part of a longer code.
            if (sql1.Contains(StringResources.GetString(18350) + m.BillType + StringResources.GetString(18350)))
            {
                // Every element of this argument array is null, and string.Format renders null as
                // empty text, so any placeholders in this template become empty.
                sqlBase = string.Format(StringResources.GetString(4967282), new object[IntConstants.Get(310076)]);
                // SumTotal is inserted as given into the chosen cross-period fragment.
                SumAmtStr = string.Format(sqlCrossPeriodBqcy + StringResources.GetString(7374586), SumTotal);
                // The extra condition is used only when the existence check on this connection
                // succeeds; otherwise an empty string fills its slot.
                sqlAppendWhere = DbHelperSQL.Exists(DtHelper.GetWebSQLHelper(m.DbName).Connection, StringResources.GetString(4969370)) ? StringResources.GetString(7375014) : "";
                sqlBilltDateRelation = string.Format(StringResources.GetString(7375802), end, sqlAppendWhere);
            }
            else
            {
                // On this path sqlBase and sqlBilltDateRelation stay empty, so the final template
                // gets only the fallback sum and the beginDate filter.
                SumAmtStr = StringResources.GetString(4979963);
            }
            string gsz = StringResources.GetString(7385374);
            // Slot positions come from constants, so they must line up with the placeholder order
            // in the template.
            Object[] gsaa = new object[IntConstants.Get(310080)];
            gsaa[IntConstants.Get(310084)] = sqlBase;
            gsaa[IntConstants.Get(310088)] = SumAmtStr;
            gsaa[IntConstants.Get(310092)] = sqlBilltDateRelation;
            gsaa[IntConstants.Get(310096)] = sqlBTypeCodeRelation;
            start = string.Format(gsz, gsaa);
            // The result table is chosen by a constant index, so the query must return at least
            // that many result sets.
            return DtHelper.GetWebSQLHelper(m.DbName).Query(start).Tables[IntConstants.Get(310100)];
        }
        /// <summary>
        /// Each non-empty ID adds one escaped condition; the five other-ID filters are added only
        /// when StockPermissionsFailure returns true for this database.
        /// </summary>
        public override DataTable BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject m)
        {
            String sql = string.Empty;
            String sqlWhere = string.Empty;
            if ((string.IsNullOrEmpty(m.BillBTypeID) ? 1 : 0) == IntConstants.Get(310104)) {
                sqlWhere = sqlWhere + StringResources.GetString(4982472) + EscapeSql(m.BillBTypeID) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(m.BillUserID) ? 1 : 0) == IntConstants.Get(310108)) {
                sqlWhere = sqlWhere + StringResources.GetString(4982511) + EscapeSql(m.BillUserID) + StringResources.GetString(28787);
            }
            if (this.StockPermissionsFailure(m.DbName)) {
                if ((string.IsNullOrEmpty(m.BillETypeOtherID) ? 1 : 0) == IntConstants.Get(310112)) {
                    sqlWhere = sqlWhere + StringResources.GetString(4982548) + EscapeSql(m.BillETypeOtherID) + StringResources.GetString(28787);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID2) ? 1 : 0) == IntConstants.Get(310116)) {
                    sqlWhere = sqlWhere + StringResources.GetString(4982583) + EscapeSql(m.BillETypeOtherID2) + StringResources.GetString(28787);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID3) ? 1 : 0) == IntConstants.Get(310120)) {
                    // The last three filters close with a different resource string than the first
                    // four.
                    sqlWhere = sqlWhere + StringResources.GetString(4982620) + EscapeSql(m.BillETypeOtherID3) + StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID4) ? 1 : 0) == IntConstants.Get(310124)) {
                    sqlWhere = sqlWhere + StringResources.GetString(4982667) + EscapeSql(m.BillETypeOtherID4) + StringResources.GetString(18361);
                }
                if ((string.IsNullOrEmpty(m.BillETypeOtherID5) ? 1 : 0) == IntConstants.Get(310128)) {
                    sqlWhere = sqlWhere + StringResources.GetString(4982706) + EscapeSql(m.BillETypeOtherID5) + StringResources.GetString(18361);
                }
            }
            // The escaped PTypeID fills the first placeholder and the collected filters fill the
            // second; an empty sqlWhere leaves only the template's own conditions.
            sql = string.Format(StringResources.GetString(4982749), EscapeSql(m.PTypeID), sqlWhere);
            return DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[IntConstants.Get(310132)];
        }
        /// <summary>
        /// CustomerID adds at most one condition, while TPTypeCode can add two conditions and is
        /// also inserted twice into the template itself.
        /// </summary>
        public override DataTable GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model)
        {
            String sqlPTypeDestinationRelation = string.Empty;
            if ((string.IsNullOrEmpty(model.CustomerID) ? 1 : 0) == IntConstants.Get(310136))
            {
                sqlPTypeDestinationRelation = sqlPTypeDestinationRelation + StringResources.GetString(4983005) + EscapeSql(model.CustomerID) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(model.TPTypeCode) ? 1 : 0) == IntConstants.Get(310140))
            {
                sqlPTypeDestinationRelation = sqlPTypeDestinationRelation + StringResources.GetString(4983044) + EscapeSql(model.TPTypeCode) + StringResources.GetString(18361);
            }
            // This repeats the TPTypeCode test, so a value adds both the escaped condition above
            // and this Replace-based one.
            if ((string.IsNullOrEmpty(model.TPTypeCode) ? 1 : 0) == IntConstants.Get(310144))
            {
                sqlPTypeDestinationRelation = sqlPTypeDestinationRelation + StringResources.GetString(4983083) + model.TPTypeCode.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
            }
            // TPTypeCode is quote-doubled and placed between fixed template pieces before
            // formatting, so it becomes part of the format string; the filter built above fills
            // its placeholder.
            String[] sql = new string[IntConstants.Get(310148)];
            sql[IntConstants.Get(310152)] = StringResources.GetString(4983167);
            sql[IntConstants.Get(310156)] = (model.TPTypeCode ?? string.Empty).Replace("'", "''");
            sql[IntConstants.Get(310160)] = StringResources.GetString(4984661);
            sql[IntConstants.Get(310164)] = (model.TPTypeCode ?? string.Empty).Replace("'", "''");
            sql[IntConstants.Get(310168)] = StringResources.GetString(4985243);
            String start = string.Format(string.Concat(sql), sqlPTypeDestinationRelation);
            // The text is passed through ObjectTextFormatter.Format before QueryTableFiller fills
            // a new table with the result.
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(start), new DataTable());
        }
    }
}
#endregion
