/*
 * Builds product sales-history queries, summary and detail, plus the opening-balance lookups that
 * the receivable and payable lists call. Each report method joins permission fragments from
 * GetLimitTable, a date-range filter and optional filters into stored SQL text from
 * StringResources. It then runs the statement on the database named in m.cfdm, returns one table
 * of the result set and writes two cells of it into the caller's list. The balance methods take a
 * database name and an ID and return whatever table Fill produces.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// Returns one result table and writes two values into list. List must already hold
        /// elements at those indexes, because assigning through the indexer never adds items and
        /// throws when the index is past Count.
        /// </summary>
        public override System.Data.DataTable GetSaleSummarylxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string str = string.Empty;
            string typeWhere = string.Empty;
            string filter = string.Empty;
            string innerSql = string.Empty;
            string colligate = string.Empty;

            DataSet ds = new DataSet();

            // Both permission fragments go into typeWhere, which later fills one placeholder, so
            // they always travel together and keep this order.
            typeWhere = typeWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);
            typeWhere = typeWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4292192), m.shandh);

            // The filter starts as a date range built from five assigned pieces: stored text,
            // escaped start date, stored text, escaped end date, stored text.
            string[] parts = new string[IntConstants.Get(322280)];
            parts[IntConstants.Get(322284)] = StringResources.GetString(5805372);
            parts[IntConstants.Get(322288)] = EscapeSqlLiteral(m.startDate);
            parts[IntConstants.Get(322292)] = StringResources.GetString(8144065);
            parts[IntConstants.Get(322296)] = EscapeSqlLiteral(m.endDate);
            parts[IntConstants.Get(322300)] = StringResources.GetString(28787);
            filter = string.Concat(parts);

            // The colligate fragment depends on m.flag and is placed after innerSql in the outer
            // statement.
            colligate = colligate + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4550244), m.flag);

            // Each optional filter turns the null-or-empty test into 1 or 0 and compares it with a
            // stored constant. Each filter is appended independently, in the order ptype, stypes,
            // prcode.
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(322304))
            {
                filter = filter + StringResources.GetString(4550347) + EscapeSqlLiteral(m.ptype) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(322308))
            {
                filter = filter + StringResources.GetString(8144106) + EscapeSqlLiteral(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(322312))
            {
                filter = filter + StringResources.GetString(8144149) + EscapeSqlLiteral(m.prcode) + StringResources.GetString(160663);
            }

            // The two branches use different stored statements. Only the second one takes a third
            // argument, the escaped ptype.
            if (m.Type == StringResources.GetString(114708))
            {
                innerSql = string.Format(StringResources.GetString(8144196), typeWhere, filter);
            }
            else
            {
                // When ptype equals the stored value, it is blanked before it is formatted, so the
                // third argument is empty. The ptype filter above was already built from the value
                // as received.
                if (m.ptype == StringResources.GetString(151408))
                {
                    m.ptype = "";
                }
                innerSql = string.Format(StringResources.GetString(8145570), typeWhere, filter, EscapeSqlLiteral(m.ptype));
            }

            // innerSql fills placeholder {0} and colligate fills {1} of the outer statement.
            str = string.Format(StringResources.GetString(8147172), innerSql, colligate);

            ds = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(str));

            // Both values come from one row. If the query returns no such row, the row indexer
            // throws, so the method ends with an exception and the list is left unchanged.
            list[IntConstants.Get(322316)] = Convert.ToString(ds.Tables[IntConstants.Get(322320)].Rows[IntConstants.Get(322324)][StringResources.GetString(4556194)]);
            list[IntConstants.Get(322328)] = Convert.ToString(ds.Tables[IntConstants.Get(322332)].Rows[IntConstants.Get(322336)][StringResources.GetString(4556207)]);

            return ds.Tables[IntConstants.Get(322340)];
        }

        /// <summary>
        /// Follows the same steps as the summary, with these differences: the limit fragments come
        /// in another order with a different second argument, the optional filters run prcode,
        /// stypes, ptype, and the final statement is filled from an argument array.
        /// </summary>
        public override System.Data.DataTable GetSaleDetaillxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string str = string.Empty;
            string typeWhere = string.Empty;
            string filter = string.Empty;
            string colligate = string.Empty;

            DataSet ds = new DataSet();

            typeWhere = typeWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292183), StringResources.GetString(4550172), m.shandh);
            typeWhere = typeWhere + this.GetLimitTable(m.cfdm, StringResources.GetString(4292255), StringResources.GetString(4292264), m.shandh);

            string[] parts = new string[IntConstants.Get(322344)];
            parts[IntConstants.Get(322348)] = StringResources.GetString(5976167);
            parts[IntConstants.Get(322352)] = EscapeSqlLiteral(m.startDate);
            parts[IntConstants.Get(322356)] = StringResources.GetString(5976202);
            parts[IntConstants.Get(322360)] = EscapeSqlLiteral(m.endDate);
            parts[IntConstants.Get(322364)] = StringResources.GetString(28787);
            filter = string.Concat(parts);

            colligate = colligate + this.BuildColligateQuery(StringResources.GetString(4470025), StringResources.GetString(4556224), m.flag);

            if ((string.IsNullOrEmpty(m.prcode) ? 1 : 0) == IntConstants.Get(322368))
            {
                filter = filter + StringResources.GetString(5976239) + EscapeSqlLiteral(m.prcode) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.stypes) ? 1 : 0) == IntConstants.Get(322372))
            {
                filter = filter + StringResources.GetString(8150520) + EscapeSqlLiteral(m.stypes) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(322376))
            {
                filter = filter + StringResources.GetString(4550347) + EscapeSqlLiteral(m.ptype) + StringResources.GetString(396578);
            }

            // Slots in args come from stored indexes, so the placeholder each value fills depends
            // on those indexes, not on the order of these lines.
            string format = StringResources.GetString(8150563);
            object[] args = new object[IntConstants.Get(322380)];
            args[IntConstants.Get(322384)] = typeWhere;
            // The bill-type fragment from GetBillType is built from two stored values and does not
            // depend on the request.
            args[IntConstants.Get(322388)] = this.GetBillType(StringResources.GetString(24335), StringResources.GetString(5842325));
            args[IntConstants.Get(322392)] = colligate;
            args[IntConstants.Get(322396)] = filter;
            str = string.Format(format, args);

            ds = DtHelper.GetWebSQLHelper(m.cfdm).Query(ObjectTextFormatter.Format(str));

            // Reads the same two column names as the summary report, with the same exception on a
            // missing row.
            list[IntConstants.Get(322400)] = Convert.ToString(ds.Tables[IntConstants.Get(322404)].Rows[IntConstants.Get(322408)][StringResources.GetString(4556194)]);
            list[IntConstants.Get(322412)] = Convert.ToString(ds.Tables[IntConstants.Get(322416)].Rows[IntConstants.Get(322420)][StringResources.GetString(4556207)]);

            return ds.Tables[IntConstants.Get(322424)];
        }

        #region 取期初余额

        //取期初余额
        public System.Data.DataTable GetQiChuDatA(string DbName, string BTypeID_)
        {
            DataTable dt = new DataTable();
            // The ID is escaped and placed between two stored fragments.
            string sqltxt = StringResources.GetString(8156257) + EscapeSqlLiteral(BTypeID_) + StringResources.GetString(28787);

            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqltxt), dt);
        }

        public System.Data.DataTable GetQiChuyingfu(string DbName, string BTypeID_)
        {
            // Follows the same steps as GetQiChuDatA, differing only in the stored statement.
            string sqltxt = StringResources.GetString(8156515) + EscapeSqlLiteral(BTypeID_) + StringResources.GetString(28787);
            DataTable dt = new DataTable();
            dt = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqltxt), dt);
            return dt;
        }

        public System.Data.DataTable GetBeforeData(string DbName, string BTypeID_, string BeginDate)
        {
            DataTable dt = new DataTable();
            string sqltxt = "";
            // The values fill placeholders {0} and {1} in argument order. GetReceivableList calls
            // this with (DbName, model.endtime, model.starttime), so the end time fills {0} and
            // the start time fills {1}.
            sqltxt = string.Format(StringResources.GetString(8156771), EscapeSqlLiteral(BTypeID_), EscapeSqlLiteral(BeginDate));
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(sqltxt), dt);
        }

        #endregion
    }
}
