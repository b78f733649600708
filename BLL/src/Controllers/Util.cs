using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace BLL
{
    /// <summary>Paging over a table or view (the attendance pages of WLTManageController.NewHiresAndAttendanceGroups).</summary>
    public class Util
    {
        /// <summary>
        /// One page of rows of table: where is the caller's condition text starting with "and"; fields
        /// and orderBy are the select list and the order. total receives the count of all matching rows.
        /// groupBy and parameters are not supported (the callers pass null).
        /// </summary>
        public DataTable GetPagerData(string connectionString, string table, int page, int pagesize, ref int total, string where, object groupBy, string fields, object parameters, string orderBy)
        {
            if (groupBy != null || parameters != null)
                throw new NotSupportedException("Util.GetPagerData: grouping and parameters are not supported");
            if (page < 1) page = 1;
            if (pagesize < 1) pagesize = 1;
            string condition = " WHERE 1=1 " + (where ?? "");
            total = Convert.ToInt32(DbHelperSQL.GetSingle(connectionString, "SELECT COUNT(1) FROM " + table + condition));
            string sql = "SELECT * FROM (SELECT " + (string.IsNullOrEmpty(fields) ? "*" : fields)
                + ", ROW_NUMBER() OVER (ORDER BY " + orderBy + ") AS PagerRowNumber FROM " + table + condition
                + ") AS PagerRows WHERE PagerRowNumber BETWEEN @first AND @last ORDER BY PagerRowNumber";
            return DbHelperSQL.Query(connectionString, sql,
                new SqlParameter("@first", (page - 1) * pagesize + 1),
                new SqlParameter("@last", page * pagesize)).Tables[0];
        }
    }
}
