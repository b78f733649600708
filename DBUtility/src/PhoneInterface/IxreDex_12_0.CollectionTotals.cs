/*
 * Builds summary and detail report SQL from request fields and runs it on the database helper
 * chosen by back.unitid. The summary returns one table and the detail returns the whole DataSet.
 * Both methods build an optional department range clause and a type clause, add two row-limiting
 * fragments from GetLimitTable, and then fill a StringResources template with string.Format. The
 * template's placeholder indexes must therefore match the argument slots set through IntConstants.
 * The finished text passes through ObjectTextFormatter.Format before Query.
 */
namespace DBUtility.PhoneInterface {
    using System.Data;
    using Holders;
    using Model.JsonClass;

    public partial class IxreDex_12_0 : BasePhoneInterface {
        /// <summary>
        /// The summary template is a prefix, then baseSql with one substring replaced, then a
        /// suffix. Its placeholders take the escaped account number, the range and type clauses,
        /// both limit fragments and the unreplaced baseSql.
        /// </summary>
        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back) {
            var typeCondition = "";
            var rangeCondition = "";
            var firstSql = "";
            var baseSql = "";
            var secondSql = "";
            // The department clause is built only when this expression is nonzero. An empty deptno
            // yields a configured constant directly; otherwise the result is 1 when the empty flag
            // of deptsyslv equals another constant.
            if ((string.IsNullOrEmpty(back.deptno) ? IntConstants.Get(325620) : ((string.IsNullOrEmpty(back.deptsyslv) ? 1 : 0) == IntConstants.Get(325616) ? 1 : 0)) != 0) {
                string[] rangeParts =
                    new string[IntConstants.Get(325624)];
                // rangeCondition is still empty here, so the first slot adds nothing. Slot
                // positions come from IntConstants, so changing those constants reorders the
                // clause text.
                rangeParts[IntConstants.Get(325628)] = rangeCondition;
                rangeParts[IntConstants.Get(325632)] = StringResources.GetString(6108882);
                rangeParts[IntConstants.Get(325636)] = EscapeSqlLiteral(back.deptno);
                rangeParts[IntConstants.Get(325640)] = StringResources.GetString(6108965);
                rangeParts[IntConstants.Get(325644)] = EscapeSqlLiteral(back.deptsyslv);
                rangeParts[IntConstants.Get(325648)] = StringResources.GetString(28787);
                rangeCondition =
                    string.Concat(rangeParts);
            }

            // The type clause is set only for one exact revsession value; any other value,
            // including null, leaves it empty.
            if (back.revsession == StringResources.GetString(22585)) {
                typeCondition = StringResources.GetString(4651828);
            }
            baseSql = StringResources.GetString(8117841);
            firstSql = firstSql + this.GetLimitTable(back.unitid, StringResources.GetString(4292149), StringResources.GetString(4651889), back.printno);
            secondSql = secondSql + this.GetLimitTable(back.unitid, StringResources.GetString(4440967), StringResources.GetString(8321059), back.printno);
            // Because baseSql is pasted into the format string itself, any braces in it are read
            // as format items by the string.Format below. The same baseSql is also passed as an
            // argument.
            var format =
                StringResources.GetString(8321080) + baseSql.Replace(StringResources.GetString(4440791), StringResources.GetString(8321059)) + StringResources.GetString(8331512);


            object[] args =
                new object[IntConstants.Get(325652)];
            args[IntConstants.Get(325656)] = EscapeSqlLiteral(back.accountno);
            args[IntConstants.Get(325660)] = rangeCondition;
            args[IntConstants.Get(325664)] = typeCondition;
            args[IntConstants.Get(325668)] = firstSql;
            args[IntConstants.Get(325672)] = secondSql;
            args[IntConstants.Get(325676)] = baseSql;
            // string.Format throws FormatException if the template names an index at or past the
            // length of args. Unfilled slots are null and format as empty text.
            var sql =
                string.Format(format, args);

            return Holders.DtHelper.GetWebSQLHelper(back.unitid).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(325680)];
        }

        /// <summary>
        /// Uses the same range and type logic as the summary, adds a reason clause and account
        /// filters, and returns every result set of the query.
        /// </summary>
        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back) {
            var sql = string.Empty;
            var rangeCondition = "";
            var firstFilter = string.Empty;
            var secondFilter = string.Empty;
            var typeCondition = string.Empty;
            var secondSql = "";
            var firstSql = "";
            var reason = string.Empty;
            var reasonCondition = StringResources.GetString(6123131);
            if ((string.IsNullOrEmpty(back.deptno) ? IntConstants.Get(325688) : ((string.IsNullOrEmpty(back.deptsyslv) ? 1 : 0) == IntConstants.Get(325684) ? 1 : 0)) != 0) {
                string[] rangeParts =
                    new string[IntConstants.Get(325692)];
                rangeParts[IntConstants.Get(325696)] = rangeCondition;
                rangeParts[IntConstants.Get(325700)] = StringResources.GetString(8331734);
                rangeParts[IntConstants.Get(325704)] = EscapeSqlLiteral(back.deptno);
                rangeParts[IntConstants.Get(325708)] = StringResources.GetString(8331769);
                rangeParts[IntConstants.Get(325712)] = EscapeSqlLiteral(back.deptsyslv);
                rangeParts[IntConstants.Get(325716)] = StringResources.GetString(28787);
                rangeCondition =
                    string.Concat(rangeParts);
            }


            if (back.revsession == StringResources.GetString(22585)) {
                // The argument array holds only nulls, so any placeholders in the resource text
                // become empty strings.
                typeCondition =
                    string.Format(StringResources.GetString(8331806), new object[IntConstants.Get(325720)]);
            }

            // For this revsession value, GetTypes picks one of two reason clauses. Any other
            // result falls back to the same clause that was set as the default above.
            if (back.revsession == StringResources.GetString(8332148)) {
                reason = this.GetTypes(back.unitid);
                if (reason == StringResources.GetString(330787)) {
                    reasonCondition = StringResources.GetString(6123859);
                } else if (reason == StringResources.GetString(4670390)) {
                    reasonCondition = StringResources.GetString(6123888);
                } else {
                    reasonCondition = StringResources.GetString(6123131);
                }
            }

            // When the account test passes, the account clause is appended to the range clause.
            // Identical filter text also goes into firstFilter and secondFilter, so both parts of
            // the query narrow to that account.
            if ((string.IsNullOrEmpty(back.accountno) ? 1 : 0) == IntConstants.Get(325724)) {
                rangeCondition =
                    rangeCondition + StringResources.GetString(8332179) + EscapeSqlLiteral(back.accountno) + StringResources.GetString(160663);
                firstFilter =
                    StringResources.GetString(8332224) + EscapeSqlLiteral(back.accountno) + StringResources.GetString(160663);
                secondFilter =
                    StringResources.GetString(8332224) + EscapeSqlLiteral(back.accountno) + StringResources.GetString(160663);
            }

            firstSql =
                firstSql + this.GetLimitTable(back.unitid, StringResources.GetString(4292149), StringResources.GetString(
                        8332267), back.printno);
            secondSql =
                secondSql + this.GetLimitTable(back.unitid, StringResources.GetString(4440967), StringResources.GetString(8321059), back.printno);
            // The template interleaves resource text with secondSql once and firstSql twice. These
            // fragments become part of the format string, while the five clauses are supplied as
            // arguments.
            string[] formatParts =
                new string[IntConstants.Get(325728)];
            formatParts[IntConstants.Get(325732)] = StringResources.GetString(8332286);
            formatParts[IntConstants.Get(325736)] = secondSql;
            formatParts[IntConstants.Get(325740)] = StringResources.GetString(8333060);
            formatParts[IntConstants.Get(325744)] = firstSql;
            formatParts[IntConstants.Get(325748)] = StringResources.GetString(8336680);
            formatParts[IntConstants.Get(325752)] = firstSql;
            formatParts[IntConstants.Get(325756)] = StringResources.GetString(8337796);
            var format =
                string.Concat(formatParts);
            var args =
                new object[IntConstants.Get(325760)];
            args[IntConstants.Get(325764)] = rangeCondition;
            args[IntConstants.Get(325768)] = typeCondition;
            args[IntConstants.Get(325772)] = firstFilter;
            args[IntConstants.Get(325776)] = secondFilter;
            args[IntConstants.Get(325780)] = reasonCondition;
            sql =
                string.Format(format, args);

            return Holders.DtHelper.GetWebSQLHelper(back.unitid).Query(ObjectTextFormatter.Format(sql));
        }

    }
}
