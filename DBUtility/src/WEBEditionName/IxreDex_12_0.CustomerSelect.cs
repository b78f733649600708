using System.Data;
using System.Text;
using Holders;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Counts call-plan rows under the parent category that match the optional search, stores
        /// that count in total, then returns one page of rows built from the same filter.
        /// </summary>
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            string where = "";
            // An empty parid takes a fixed condition; otherwise the escaped parid is wrapped into
            // the filter.
            if (string.IsNullOrEmpty(parid))
            {
                where = where + StringResources.GetString(1923254);
            }
            else
            {
                where = where + StringResources.GetString(596627) + EscapeSqlLiteral(parid) + StringResources.GetString(28787);
            }
            string countSql, pageSql;
            DataTable table;
            if ((string.IsNullOrEmpty(search) ? 1 : 0) == IntConstants.Get(199288))
            {
                // Escaped once here and reused by whichever selectType branch matches.
                string safeSearch = EscapeSqlLiteral(search);
                string type = selectType;
                // Only the first matching selectType adds a condition. An unmatched type adds
                // none, but the join below still runs.
                if (type == StringResources.GetString(22588))
                {
                    where = where + StringResources.GetString(3238611) + safeSearch + StringResources.GetString(396578);
                }
                else if (type == StringResources.GetString(114708))
                {
                    where = where + StringResources.GetString(3238660) + safeSearch + StringResources.GetString(396578);
                }
                else if (type == StringResources.GetString(114722))
                {
                    where = where + StringResources.GetString(596750) + safeSearch + StringResources.GetString(396578);
                }
                else if (type == StringResources.GetString(24680))
                {
                    where = where + StringResources.GetString(596799) + safeSearch + StringResources.GetString(396578);
                }
                else if (type == StringResources.GetString(114747))
                {
                    where = where + StringResources.GetString(3238709) + safeSearch + StringResources.GetString(396578);
                }
                where = where + StringResources.GetString(3238748);
            }
            // The count uses the same where text as the page query, so total agrees with the rows
            // that can be paged.
            countSql = string.Format(StringResources.GetString(3238787), where);
            // The (int) cast unboxes, so the scalar must come back as an Int32. DBNull or another
            // numeric type would throw InvalidCastException.
            total = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
            // The row offset comes from page and pageSize, so pageSize sets both the page length
            // and the step between pages.
            pageSql = string.Format(StringResources.GetString(3240347), where, pageSize, (page - IntConstants.Get(199292)) * pageSize);
            table = DtHelper.GetWebSQLHelper(DBName).Query(pageSql).Tables[IntConstants.Get(199296)];
            return table;
        }

        /// <summary>
        /// Returns the number of customers that match the parent category and the optional
        /// name-or-code search.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string where = "";
            if (string.IsNullOrEmpty(parid))
            {
                where = StringResources.GetString(1921577);
            }
            else
            {
                where = StringResources.GetString(594533) + EscapeSqlLiteral(parid) + StringResources.GetString(18361);
            }
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(199300))
            {
                string safeNameOrCode = EscapeSqlLiteral(nameORcode);
                // Each branch appends its search condition to the parent-category condition
                // built above.
                if (selType == StringResources.GetString(22588))
                {
                    where += (StringResources.GetString(3235272) + safeNameOrCode + StringResources.GetString(3235323));
                }
                else if (selType == StringResources.GetString(114708))
                {
                    where += (StringResources.GetString(3235362) + safeNameOrCode + StringResources.GetString(3235413));
                }
                else if (selType == StringResources.GetString(114722))
                {
                    where += (StringResources.GetString(594736) + safeNameOrCode + StringResources.GetString(3235413));
                }
                else if (selType == StringResources.GetString(24680))
                {
                    where += (StringResources.GetString(594787) + safeNameOrCode + StringResources.GetString(3235413));
                }
                else if (selType == StringResources.GetString(114747))
                {
                    where += (StringResources.GetString(3235450) + safeNameOrCode + StringResources.GetString(3235413));
                }
            }
            string countSql = string.Format(StringResources.GetString(3244515) + where, new object[IntConstants.Get(199304)]);
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql));
        }

        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid is replaced with a fixed default before it is escaped.
            if (string.IsNullOrEmpty(parid)) parid = StringResources.GetString(151408);
            // pagesize and page go to the builder as they are, with no offset worked out here.
            string sql = string.Format(StringResources.GetString(3245657), pagesize, page, EscapeSqlLiteral(parid));
            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(199308)];
        }

        /// <summary>
        /// Count overload of the paged query above, with the same default for an empty parid.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid)) parid = StringResources.GetString(151408);
            string sql = StringResources.GetString(3248993) + EscapeSqlLiteral(parid) + StringResources.GetString(222094);
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(sql));
        }

        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string where = string.Empty;
            // Each non-empty filter adds its own condition. If all three are empty, where stays
            // empty and the base query runs unfiltered.
            if ((string.IsNullOrEmpty(fullname) ? 1 : 0) == IntConstants.Get(199492))
            {
                where = where + StringResources.GetString(3255492) + EscapeSqlLiteral(fullname) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(loginname) ? 1 : 0) == IntConstants.Get(199496))
            {
                where = where + StringResources.GetString(616417) + EscapeSqlLiteral(loginname) + StringResources.GetString(396578);
            }
            if ((string.IsNullOrEmpty(usercode) ? 1 : 0) == IntConstants.Get(199500))
            {
                where = where + StringResources.GetString(3255541) + EscapeSqlLiteral(usercode) + StringResources.GetString(396578);
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(3255590));
            sql.Append(StringResources.GetString(3255864) + where);
            return DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql)).Tables[IntConstants.Get(199504)];
        }

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles single quotes so the value cannot close the quoted SQL literal it is placed in.
        /// For example, O'Brien becomes O''Brien. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
