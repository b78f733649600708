using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Runs the set-up as an ordered chain of checks against DbName. Each check must pass
        /// before the next query runs, and any failure returns at once, so later statements never
        /// run on a database that failed an earlier check.
        /// </summary>
        public bool InitializeCSH(string DbName, string typeid, string xiwamaxnumber)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(5763321));
            sql.Append(StringResources.GetString(5763392));
            sql.Append(StringResources.GetString(5763540));
            sql.Append(StringResources.GetString(5763754));
            sql.Append(StringResources.GetString(5764072));
            // This check and the final state check show a message before returning. The two checks
            // between them return without one.
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sql)) < IntConstants.Get(278244))
            {
                string message = StringResources.GetString(119805);
                string[] messageArgs = new string[IntConstants.Get(278248)];
                messageArgs[IntConstants.Get(278252)] = StringResources.GetString(5764270);
                messageArgs[IntConstants.Get(278256)] = StringResources.GetString(5764307);
                Console.WriteLine(message, messageArgs);
                return IntConstants.Get(278260) != 0;
            }

            // Truncating the builder clears the previous check's text, so each scalar query runs
            // alone.
            sql.Length = IntConstants.Get(278264);
            sql.Append(StringResources.GetString(5764332));
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sql)) < IntConstants.Get(278268))
            {
                return IntConstants.Get(278272) != 0;
            }

            sql.Length = IntConstants.Get(278276);
            sql.Append(StringResources.GetString(5764439));
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(sql)) < IntConstants.Get(278280))
            {
                return IntConstants.Get(278284) != 0;
            }

            // A fresh builder starts the set-up statements, which run only after all three checks
            // have passed.
            sql = new StringBuilder();
            sql.Append(StringResources.GetString(5764833));
            sql.Append(StringResources.GetString(5764987));
            sql.Append(StringResources.GetString(5765149));
            sql.Append(StringResources.GetString(5765240));
            sql.Append(StringResources.GetString(5765291));
            sql.Append(StringResources.GetString(5765400));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sql));

            sql = new StringBuilder();
            string dateStatement = StringResources.GetString(5765525);
            DateTime now = DateTime.Now;
            // The current time is formatted with the same format key used for the state statement
            // below.
            sql.Append(dateStatement + now.ToString(StringResources.GetString(64649)) + StringResources.GetString(5765632));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sql));

            sql = new StringBuilder();
            sql.Append(StringResources.GetString(5765699));
            string stateStatement = StringResources.GetString(5765837);
            // The clock is read again, so this stamp can be later than the one written by the date
            // statement.
            now = DateTime.Now;
            sql.Append(stateStatement + now.ToString(StringResources.GetString(64649)) + StringResources.GetString(5766069));
            sql.Append(StringResources.GetString(5766118));
            sql.Append(StringResources.GetString(5766243));
            sql.Append(StringResources.GetString(5766340));
            // This check covers the whole batch built above. A result below the limit is reported
            // like the first check.
            if (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(ObjectTextFormatter.Format(sql)) < IntConstants.Get(278288))
            {
                string message = StringResources.GetString(119805);
                string[] messageArgs = new string[IntConstants.Get(278292)];
                messageArgs[IntConstants.Get(278296)] = StringResources.GetString(5766407);
                messageArgs[IntConstants.Get(278300)] = StringResources.GetString(5766436);
                Console.WriteLine(message, messageArgs);
                return IntConstants.Get(278304) != 0;
            }

            // Runs only once every check above has passed and the state batch has run.
            this.UpdatePtypeUpdateTag(DbName, StringResources.GetString(22588));
            return IntConstants.Get(278308) != 0;
        }

        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {
            // Always returns an empty table, whatever DbName and strWhere hold.
            return new DataTable();
        }
        public override System.Data.DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }
        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            // Depending on whether strWhere is null or empty, the search text is either escaped
            // into a filter clause or replaced by a fixed clause. Either way a filter is always
            // joined to the query.
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278312))
                strWhere = StringResources.GetString(5766457) + EscapeSqlText(strWhere) + StringResources.GetString(28787);
            else
                strWhere = StringResources.GetString(4247104);

            string sql = StringResources.GetString(5766500) + strWhere;

            return DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(278316)];
        }
        public DataTable GetBillBusineTypeCYList(string DbName, string strWhere)
        {
            string sql = StringResources.GetString(5766724);

            return DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(278320)];
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = String.Empty;

            // Quotes in the search text are doubled before they are placed in the filter, for
            // example O'Brien becomes O''Brien.
            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278324))
                strWhere = StringResources.GetString(5768922) + EscapeSqlText(strWhere) + StringResources.GetString(28787);
            else
                strWhere = StringResources.GetString(5768961);

            sql = StringResources.GetString(5769004);
            dt = DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(278328)];

            // The first lookup's cell picks one of four queries. Two level values share the first
            // query, two share the second, one selects the third, and any other value, including
            // an empty cell, gets the last.
            if (dt.Rows.Count > IntConstants.Get(278332))
            {
                string level = Convert.ToString(dt.Rows[IntConstants.Get(278336)][IntConstants.Get(278340)]);

                if ((level == StringResources.GetString(1602783)) || (level == StringResources.GetString(1602796)))
                    sql = StringResources.GetString(5769142);
                else if ((level == StringResources.GetString(1604141)) || (level == StringResources.GetString(1604154)))
                    sql = StringResources.GetString(5771250);
                else if (level == StringResources.GetString(1605305))
                    sql = StringResources.GetString(5773558);
                else
                    sql = StringResources.GetString(5775728);
            }

            return DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sql) + strWhere).Tables[IntConstants.Get(278344)];
        }
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = String.Empty;

            if ((string.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278348))
                strWhere = StringResources.GetString(5776942) + EscapeSqlText(strWhere) + StringResources.GetString(28787);
            else
                strWhere = StringResources.GetString(5776977);

            sql = StringResources.GetString(5769004);
            dt = DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(278352)];

            // This is the fallback query, used when the level lookup does not pass the row check.
            sql = StringResources.GetString(5777016);

            if (dt.Rows.Count > IntConstants.Get(278356))
            {
                string level = Convert.ToString(dt.Rows[IntConstants.Get(278360)][IntConstants.Get(278364)]);

                // The level mapping is the same as in GetATypeCYList, but these queries are for
                // expense items.
                if ((level == StringResources.GetString(1602783)) || (level == StringResources.GetString(1602796)))
                    sql = StringResources.GetString(5777926);
                else if ((level == StringResources.GetString(1604141)) || (level == StringResources.GetString(1604154)))
                    sql = StringResources.GetString(5778712);
                else if (level == StringResources.GetString(1605305))
                    sql = StringResources.GetString(5779570);
                else
                    sql = StringResources.GetString(5780876);
            }

            return DtHelper.GetWebSQLHelper(DbName).Query(ObjectTextFormatter.Format(sql) + strWhere).Tables[IntConstants.Get(278368)];
        }

        /// <summary>
        /// A null value is returned as null. Only single quotes are doubled, and every other
        /// character passes through unchanged, so the result is only meant to sit inside a quoted
        /// SQL literal.
        /// </summary>
#if false // repeat of EscapeSqlText in ReportPhoneInterface.ZenmefenAPARCheck.cs
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
