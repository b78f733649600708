/*
 * Builds a paged receiving-and-dispatch report from bill code, batch code and inventory class. It
 * grows three SQL fragments, quoting each value through EscapeSqlValue. A count query is run
 * first, then one page query that takes all three fragments.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3: BaseWEBEditionName
    {
        /// <summary>
        ///收发货情况
        /// </summary>
        public override DataTable GetDispatchRate(int start, int length, ref int count, Query_DispathBillSet db, string DBName)
        {
            string sqlconstr = "";
            string ziducontent = "";
            string ML = "";
            // Bill code and batch code are used only as a pair. If only one is given, none of the
            // three fragments gets this condition.
            if (!string.IsNullOrEmpty(db.BillCode) && !string.IsNullOrEmpty(db.BatchCode))
            {
                string[] listconstr = new string[] { sqlconstr, StringResources.GetString(284149), EscapeSqlValue(db.BillCode), StringResources.GetString(284210), EscapeSqlValue(db.BatchCode), StringResources.GetString(284237) };
                sqlconstr = string.Concat(listconstr);
                string[] strArrayZD = new string[] { ziducontent, StringResources.GetString(292783), EscapeSqlValue(db.BillCode), StringResources.GetString(284210), EscapeSqlValue(db.BatchCode), StringResources.GetString(292846), EscapeSqlValue(db.BillCode), StringResources.GetString(221000), EscapeSqlValue(db.BatchCode), StringResources.GetString(292919) };
                ziducontent = string.Concat(strArrayZD);
                string[] strML = new string[] { ML, StringResources.GetString(292946), EscapeSqlValue(db.BillCode), StringResources.GetString(221000), EscapeSqlValue(db.BatchCode), StringResources.GetString(280160) };
                ML = string.Concat(strML);
            }
            // The class condition goes into sqlconstr and ziducontent but not into ML.
            if (!string.IsNullOrEmpty(db.InvClass))
            {
                sqlconstr = sqlconstr + StringResources.GetString(284305) + EscapeSqlValue(db.InvClass) + StringResources.GetString(222094);
                ziducontent = ziducontent + StringResources.GetString(284305) + EscapeSqlValue(db.InvClass) + StringResources.GetString(222094);
            }
            string sqlcon = "";
            sqlcon = StringResources.GetString(2414310) + ML;
            // The count is the number of rows returned by the count query, not a scalar read from
            // the result.
            count = DbHelperSQL.Query(new DbConnectionFactory().GetConnectionString(DBName), StringResources.GetString(315489) + sqlconstr).Tables[0].Rows.Count;
            // The offset is (start - 1) * length. For example, start 3 and length 20 skip 40 rows.
            string strSql = string.Format(StringResources.GetString(2436776), length, sqlconstr, (start - 1) * length, sqlcon, ziducontent, ML);
            return DbHelperSQL.Query(new DbConnectionFactory().GetConnectionString(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// Doubling single quotes turns O'Neil into O''Neil. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }
    }
}
