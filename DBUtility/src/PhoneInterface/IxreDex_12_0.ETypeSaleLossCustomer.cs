/*
 * Builds three report queries for the phone interface and returns the first table of each result,
 * read from the database named in the request. Each query is assembled from resource fragments
 * chosen by request fields, filled in with string.Format, and run through ConnectionStringQuery.
 * LossCustomerReport also binds four SqlParameters. GetBTypeAPARTotal first runs lookup queries
 * whose single values decide which fragments its final query uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0: BasePhoneInterface
    {
        public override DataTable GetStatsBoardOfETypeSaleReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string sql = "";
            string where = "";
            // The date-range fragment is built only when OrderNo is non-empty, with EndTime placed
            // before BeginTime. Otherwise {0} of the template is filled with an empty string.
            if (!string.IsNullOrEmpty(model.OrderNo))
            {
                where = StringResources.GetString(6258116) + EndTime + StringResources.GetString(6258151) + BeginTime + StringResources.GetString(28787);
            }
            sql = string.Format(StringResources.GetString(8545572), where);
            return ConnectionStringQuery.Query(new DbConStr().Con(model.DBName), sql).Tables[0];
        }
        public override DataTable LossCustomerReport(Model.JsonClass.LossCustomerReportObject m)
        {
            string sql = string.Empty;
            string sqlgroupby = string.Empty;
            string sql5 = string.Empty;
            string sql6 = string.Empty;
            string sql2 = string.Empty;
            StringBuilder sb1 = new StringBuilder();
            // All four parameters are always sent, even when the matching filter fragment is left
            // out below.
            SqlParameter[] p = {
                                   new SqlParameter(StringResources.GetString(4728958), m.DepartID),
                                   new SqlParameter(StringResources.GetString(4790084), m.CusStatusName),
                                   new SqlParameter(StringResources.GetString(4952142), m.CustomerName),
                                   new SqlParameter(StringResources.GetString(4952179), m.CusCode)
                               };
            // Filter fragments collect in sb1, which fills {0} of the final template.
            if (!string.IsNullOrEmpty(m.DepartID))
            {
                sb1.Append(StringResources.GetString(8547738));
            }
            if (!string.IsNullOrEmpty(m.CusStatusName))
            {
                sql6 = StringResources.GetString(6296207);
                // Status filtering adds two pieces: sql6 fills {2}, and sql2, carrying the escaped
                // status name, fills {3}.
                sql2 = sql2 + string.Format(StringResources.GetString(4952415), EscapeSql(m.CusStatusName));
            }
            string backtype = m.backtype;
            // A backtype equal to either of two resource values adds its own fixed fragment and
            // skips the name and code filters entirely.
            if (backtype == StringResources.GetString(4952452))
            {
                sb1.Append(StringResources.GetString(4952504));
            }
            else if (backtype == StringResources.GetString(4952479))
            {
                sb1.Append(StringResources.GetString(4952567));
            }
            else
            {
                if (!string.IsNullOrEmpty(m.CustomerName))
                {
                    sb1.Append(StringResources.GetString(8547880));
                }
                if (!string.IsNullOrEmpty(m.CusCode))
                {
                    sb1.Append(StringResources.GetString(8548078));
                }
                // When both name and code are given, a third fragment follows the two single-field
                // ones.
                if (!string.IsNullOrEmpty(m.CusCode) && !string.IsNullOrEmpty(m.CustomerName))
                {
                    sb1.Append(StringResources.GetString(4952988));
                }
            }
            // groupby chooses between two grouping fragments. The SortField test then appends one
            // of two more fragments, so {1} always holds both parts.
            string groupby = m.groupby;
            if (groupby == StringResources.GetString(4953356))
            {
                sqlgroupby = StringResources.GetString(8548248);
            }
            else
            {
                sqlgroupby = StringResources.GetString(8548482);
            }
            sqlgroupby = sqlgroupby + (m.SortField == StringResources.GetString(22588) ? StringResources.GetString(4739193) : StringResources.GetString(4739180));
            // GetUserRightSql supplies the permission restriction for m.UserID. It is joined into
            // the template before formatting, so its text is read as part of the format string.
            sql5 = GetUserRightSql(m.DBName, StringResources.GetString(4292325), StringResources.GetString(8548668), m.UserID);
            sql = string.Format(StringResources.GetString(8548687) + sql5 + StringResources.GetString(8558369), sb1.ToString(), sqlgroupby, sql6, sql2);
            return ConnectionStringQuery.Query(new DbConStr().Con(m.DBName), sql, p).Tables[0];
        }
        public override DataTable GetBTypeAPARTotal(Model.JsonClass.GetBTypeAPARTotalObject m, string SumTotal)
        {
            string sql = string.Empty; string sumsql = string.Empty; string wheresql = string.Empty; string basesql = string.Empty;
            string date, sqlvalue, querysql;
            DataTable forsql;
            string number, sqlvalue5, sqlvalue2;
            // date is the current local time in the resource format, and it is passed into the
            // warehouse filter as {1}.
            DateTime now = System.DateTime.Now; date = now.ToString(StringResources.GetString(115449));
            sqlvalue = string.Empty;
            querysql = string.Empty;
            forsql = new DataTable();
            number = StringResources.GetString(529218);
            // number keeps its default unless DsType contains the resource substring and the
            // lookup returns a row. The comparison below then picks one of two lists into
            // sqlvalue.
            if (m.DsType.Contains(StringResources.GetString(24413)))
            {
                querysql = StringResources.GetString(4965248);
                forsql = DbHelperSQL.Query(new DbConStr().Con(m.DBName), querysql).Tables[0];
                if (forsql.Rows.Count > 0) number = forsql.Rows[0][StringResources.GetString(382916)].ToString();
            }
            if (number != StringResources.GetString(153284))
            {
                sqlvalue = StringResources.GetString(4965446);
            }
            else
            {
                sqlvalue = StringResources.GetString(4965555);
            }
            sqlvalue5 = string.Empty;
            // Two more single-value lookups follow. An empty result leaves the value empty, which
            // compares unequal and takes the else path.
            querysql = StringResources.GetString(4965644);
            forsql = DbHelperSQL.Query(new DbConStr().Con(m.DBName), querysql).Tables[0];
            if (forsql.Rows.Count > 0) sqlvalue5 = forsql.Rows[0][StringResources.GetString(382916)].ToString();
            sqlvalue2 = string.Empty;
            querysql = StringResources.GetString(4965848);
            forsql = DbHelperSQL.Query(new DbConStr().Con(m.DBName), querysql).Tables[0];
            if (forsql.Rows.Count > 0) sqlvalue2 = forsql.Rows[0][StringResources.GetString(382916)].ToString();
            // Each of the four combinations of these two lookups selects a different fragment for
            // sqlvalue2. For example, the first equal and the second not gives GetString(7896554).
            if (sqlvalue5 == StringResources.GetString(153284))
            {
                if (sqlvalue2 == StringResources.GetString(153284)) sqlvalue2 = StringResources.GetString(7896276); else sqlvalue2 = StringResources.GetString(7896554);
            }
            else
            {
                if (sqlvalue2 == StringResources.GetString(153284)) sqlvalue2 = StringResources.GetString(7896792); else sqlvalue2 = StringResources.GetString(7897046);
            }
            // DsType is searched with the delimiter on both sides, so only a whole entry in the
            // list matches, not part of a longer one.
            if (sqlvalue.Contains(StringResources.GetString(18350) + m.DsType + StringResources.GetString(18350)))
            {
                sql = string.Format(StringResources.GetString(4967282));
                sumsql = string.Format(sqlvalue2 + StringResources.GetString(8559265), SumTotal);
                // LocalWareList is escaped and its delimiters replaced before filling {0}.
                wheresql = string.Format(StringResources.GetString(8559691), string.IsNullOrEmpty(m.LocalWareList) ? "" : EscapeSql(m.LocalWareList).Replace(StringResources.GetString(18350), StringResources.GetString(64599)), date);
            }
            else
            {
                // Without a match, sql and wheresql stay empty and only a fixed sum fragment is
                // used.
                sumsql = StringResources.GetString(4979963);
            }
            // When the warehouse list is non-empty, the fourth argument wraps the same converted
            // list in two fragments; otherwise it is empty.
            basesql = string.Format(StringResources.GetString(7907748), sql, sumsql, wheresql,
                string.IsNullOrEmpty(m.LocalWareList) ? "" : StringResources.GetString(7908526) + EscapeSql(m.LocalWareList).Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094));
            return ConnectionStringQuery.Query(new DbConStr().Con(m.DBName), basesql).Tables[0];
        }
    }
}
